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
        CreditConversion = 104,

        // The ledger's names for the same entries (CustomerCreditLog.validate checks one case per
        // type and rejects any other): a credit memo is the purchase credit posted from an invoice
        // line (negative); a credit payment is a negative credit-type payment, a debit payment a
        // positive payment; an adjustment, with no payment or line, is the conversion entry.
        CustomerCreditMemo = PurchaseCredit,
        CREDIT_INVOICE = PurchaseCredit,
        CustomerCreditPayment = PaymentCredit,
        CREDIT_NOTE_INSET = PaymentCredit,
        CustomerDebitPayment = PaymentDebit,
        CREDIT_PAYMENT = PaymentDebit,
        CustomerCreditAdjustment = CreditConversion
    }
}
