namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{
    /// <summary>
    /// The kinds of payment the payment screen offers; the system settings hide the ones the store
    /// does not accept.
    /// </summary>
    public enum PaymentSelectionType
    {
        Cash,
        Check,
        CreditCard,
        Debit,
        Terminal,
        CreditCardTerminal,
        SaleTerminal,
        ExternalCreditCard,
        ExternalDebitCard,
        GiftCard,
        StoreCredit,
        CreditNote,
        Voucher,
        Other
    }
}
