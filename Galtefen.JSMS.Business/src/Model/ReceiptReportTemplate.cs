/*
 * Links one stored ReportTemplate to one kind of receipt, kept in the columns reportTemplateId and
 * type, and supplies a readable label for that kind. ReportTemplate.usedBy and isAssignedTo read
 * these links to show which receipts use a template, and usedBy joins the labels from
 * receiptReportTypeAsString.
 */
using System;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for ReceiptReportTemplate.
    /// </summary>
    public class ReceiptReportTemplate : Model.Base.BaseBO
    {
        public ReceiptReportTemplate(DevExpress.Xpo.Session session) : base(session)
        {
        }
        private ReportTemplate _rpt;

        /// <summary>
        /// Stored as a reference in reportTemplateId. ReportTemplate compares rpt.id against its
        /// own id when it looks up these links.
        /// </summary>
        [DevExpress.Xpo.Persistent("reportTemplateId")]
        public ReportTemplate rpt
        {
            get => _rpt;
            set => SetPropertyValue("rpt", ref _rpt, value);
        }
        private ReceiptReportType _receiptType;

        [DevExpress.Xpo.Persistent("type")]
        public ReceiptReportType receiptType
        {
            get => _receiptType;
            set => SetPropertyValue("receiptType", ref _receiptType, value);
        }

        [DevExpress.Xpo.NonPersistent()]
        public String receiptReportTypeAsString
        {
            get
            {
                // Each listed kind maps to a fixed label, e.g. StoreGiftReceipt gives "Gift
                // Receipt". Any kind not listed here, such as one added to the enum later, shows
                // "Unknown".
                switch (_receiptType)
                {
                    case ReceiptReportType.StoreReceipt: return "Sale Receipt";
                    case ReceiptReportType.StoreGiftReceipt: return "Gift Receipt";
                    case ReceiptReportType.GiftCardBalance: return "Gift Balance";
                    case ReceiptReportType.VoidReceipt: return "Void Receipt";
                    case ReceiptReportType.StoreReturnReceipt: return "Return Receipt";
                    case ReceiptReportType.VoucherReceipt: return "Voucher Receipt";
                    case ReceiptReportType.PaymentReceipt: return "Payment Receipt";
                    case ReceiptReportType.GiftCardPurchaseReceipt: return "Gift Card Purchase";
                    case ReceiptReportType.EComClickAndCollectPickup: return "ECom ClickAndCollect Pickup";
                    default: return "Unknown";
                }
            }
        }

    }
}
