namespace Common
{
    /// <summary>The categories of the lookup titles (dbo._SearchTitle.xCategory).</summary>
    public enum CategoryNumber
    {
        MatterPriceType = 1,
        MatterAmountType = 24
    }
}
