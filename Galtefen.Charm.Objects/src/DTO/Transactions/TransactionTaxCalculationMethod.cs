namespace Galtefen.Charm.Objects.Dto.Transactions
{
    /// <summary>
    /// The gap between 0 and 9 is intentional as written; only these two methods exist.
    /// </summary>
    public enum TransactionTaxCalculationMethod
    {
        Legacy = 0,
        External = 9,

        /// <summary>
        /// Taxes taken as the external point of sale (the e-commerce site) sent them.
        /// </summary>
        ExternalPos = External,
        // Invoice.CalculateTaxesForTicket computes every method other than External with the
        // store's own (legacy) tax calculator; new invoices and adjustment invoices use it.
        PriceTax = Legacy,
        VatAfterDiscountVatAfterDiscountPrice = Legacy
    }
}
