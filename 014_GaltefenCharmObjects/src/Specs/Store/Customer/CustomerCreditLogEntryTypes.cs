namespace Galtefen.Charm.Objects.Specs.Store.Customer
{
    /// <summary>
    /// These start at 101; credits and debits are separate entry types.
    /// </summary>
    public enum CustomerCreditLogEntryTypes
    {
        PurchaseCredit = 101,
        PaymentCredit = 102,
        PaymentDebit = 103,
        CreditConversion = 104
    }
}
