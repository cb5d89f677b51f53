/*
 * Looks up receipt report templates by receipt type. Each public getter passes one fixed
 * ReceiptReportType to a single private lookup over ReceiptReportTemplate rows, which map a type
 * to a ReportTemplate. A separate async check reports whether any row exists for a type. All
 * queries go through the session supplied by the base Repository.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.DataAccess.Repositories
{
    public class ReportTemplateRepository : Repository, IReportTemplateRepository
    {
        public ReportTemplateRepository(IDataLayer dataLayer) : base(dataLayer)
        {

        }


     

        #region Template Header / Footer

        /// <summary>
        /// Returns the rpt of the first row with this type, or null when there is none. There is no
        /// ordering, so if several rows share a type the database decides which one comes back.
        /// </summary>
        private ReportTemplate GetreportForReportType(ReceiptReportType rptType)
        {
            return XpoSession.Query<ReceiptReportTemplate>()
                    .Where(rec => rec.receiptType == rptType)
                    .Select(r => r.rpt)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Asks the database only whether such a row exists, without loading a template, so a
        /// caller can test for a type before fetching it.
        /// </summary>
        public async Task<bool> TemplateForReportTypeExists(ReceiptReportType rptType)
        {
            return await XpoSession.Query<ReceiptReportTemplate>().AnyAsync(rec => rec.receiptType == rptType);
        }
        #endregion

        #region Gift Receipts

       

        /// <summary>
        /// Each getter below names one receipt type and may return null when no template is mapped
        /// to it.
        /// </summary>
        public ReportTemplate GetStoreGiftReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.StoreGiftReceipt);
        }
        #endregion

        #region GiftCards
       
        public ReportTemplate GetGiftCardPurchaseReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.GiftCardPurchaseReceipt);
        }

        public ReportTemplate GetGiftCardReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.GiftCardBalance);
        }
        #endregion

        #region Store Receipts

        public ReportTemplate GetVoidReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.VoidReceipt);
        }

        public ReportTemplate GetStoreReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.StoreReceipt);
        }

        public ReportTemplate GetReturnReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.StoreReturnReceipt);
        }

        public ReportTemplate GetVoucherReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.VoucherReceipt);
        }

        public ReportTemplate GetPaymentReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.PaymentReceipt);
        }


        public ReportTemplate GetEComClickAndCollectPickupReceiptTemplate()
        {
            return GetreportForReportType(ReceiptReportType.EComClickAndCollectPickup);
        }
        #endregion
    }


}
