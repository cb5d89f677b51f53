/*
 * Billing or shipping address kind; the eat-prefixed names share the same two values.
 */
namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public enum StoreTransactionAddressType
    {
        Billing = 1,
        Shipping = 2,

        eatBilling = Billing,
        eatPhysicalShipping = Shipping
    }
}
