namespace Product
{
    /// <summary>
    /// The production formula opened from the formula search when costs are kept as pro-forma
    /// (SR بهای_تمام_شده_به_صورت_پیش_فاکتور = "1"): the same form as frmProduct.
    /// </summary>
    public class frmProductPro : frmProduct
    {
        public frmProductPro() { }
        public frmProductPro(int xProduct_) : base(xProduct_) { }
    }
}
