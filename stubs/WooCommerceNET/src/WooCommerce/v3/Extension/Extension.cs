// A stand-in for the WooCommerceNET library (not served here): 001 imports this namespace (frmSynchWC.StatusCustomersGroups.cs) and uses nothing from it.
namespace WooCommerceNET.WooCommerce.v3.Extension
{
    /// <summary>Holds nothing; it exists so that the namespace 001 imports is there.</summary>
    public static class Extensions
    {
    }
}
