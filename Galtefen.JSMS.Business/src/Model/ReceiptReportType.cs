namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// The receipt a report template is assigned to (stored as ReceiptReportTemplate.type).
    /// </summary>
    public enum ReceiptReportType
    {
        StoreReceipt,
        StoreGiftReceipt,
        GiftCardBalance,
        VoidReceipt,
        StoreReturnReceipt,
        VoucherReceipt,
        PaymentReceipt,
        GiftCardPurchaseReceipt,
        EComClickAndCollectPickup,

        // The payment receipt under the name the desktop client uses.
        Payment = PaymentReceipt
    }
}
