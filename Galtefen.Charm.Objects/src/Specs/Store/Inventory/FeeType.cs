/*
 * Fee kinds: finance and shipping charges, and Other as 999.
 */
namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public enum FeeType
    {
        FinanceCharge = 1,
        ShippingCharge = 2,
        Other = 999
    }


}
