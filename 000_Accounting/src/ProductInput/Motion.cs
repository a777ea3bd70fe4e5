namespace Accounting
{
    /// <summary>Stock motions: the kind of an inventory document (the invoice number series names one).</summary>
    public enum Motion { Import = 1, Export = 2 }
}
