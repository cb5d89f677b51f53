namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// The kind of a report template; a payment receipt template without a saved report gets
    /// the default payment receipt.
    /// </summary>
    public enum ReportTemplateType
    {
        Receipt,
        PaymentReceipt
    }
}
