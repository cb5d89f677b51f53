namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Services
{
    /// <summary>
    /// Which receipt of an invoice is printed: the regular one with prices, the gift receipt, or
    /// the voucher (a delivery note without amounts).
    /// </summary>
    public enum ReceiptTypeToPrint
    {
        Regular,
        Gift,
        Voucher,

        // The same receipts under the names the desktop client uses.
        NormalReceipt = Regular,
        StandardReceipt = Regular,
        ReceiptWithAmounts = Regular,
        GiftReciept = Gift,
        DeliveryNote = Voucher
    }
}
