/*
 * Builds reporting figures from one XPO session: sales totals grouped by vendor, inventory
 * quantity and value sums, KPI rows, and lookups of invoices, gift certificates and receipt
 * templates. Each query property returns a new XPQuery bound to the stored session, and the
 * methods use those properties or build their own queries on that same session. Receipt templates
 * are found in two steps: a receipt-type record names a report id, and the report template with
 * that id is then fetched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.DataAccess.Reports;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.ReportViews;

namespace Galtefen.JSMS.Data
{
    public class ReportData
    {
        /// <summary>
        /// Set by either constructor; every query in this class runs through it.
        /// </summary>
        private Session _session;


        public ReportData(Session s)
        {
            _session = s;
        }
        

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ReportData(Galtefen.JSMS.Business.Services.Framework.Services.Security.AppSession s)
        {
            // Opens a session of its own over the application session's data layer rather than
            // reusing an existing one.
            _session = new Session(s.dataLayer);
        }
    

        #region  queries

        /// <summary>
        /// Each read creates a new query, and nothing runs against the database until it is
        /// enumerated.
        /// </summary>
        public XPQuery<ReceiptReportTemplate> receiptTemplateStorageData
        {
            get { return new XPQuery<ReceiptReportTemplate>(_session); }
        }

        public XPQuery<ReportTemplate> reportTemplateStorageData
        {
            get { return new XPQuery<ReportTemplate>(_session); }
        }

        public XPQuery<ProductVendor> vendorStorageData
        {
            get { return new XPQuery<ProductVendor>(_session); }
        }

        public XPQuery<GiftCertificate> giftStorageData
        {
            get { return new XPQuery<GiftCertificate>(_session); }
        }

        public XPQuery<Invoice> invoiceStorageData
        {
            get { return new XPQuery<Invoice>(_session); }
        }
        #endregion

        public IList getSalesByVendor(DateTime startDate, DateTime endDate, bool allowNegatives)
        {
            // Keeps details of fulfilled invoices whose fulfilled date falls in the range by
            // calendar date, with both ends inclusive, so the time of day is ignored.
            var detsumxpq = from det in new XPQuery<InvoiceDetail>(this._session) where det.Invoice.state == Invoice.InvoiceState.Fulfilled && det.Invoice.fulfilledDate.Date >= startDate.Date && det.Invoice.fulfilledDate.Date <= endDate.Date select det;

            // Details whose product has no vendor are grouped together under an empty vendor name.
            var grouped = detsumxpq.GroupBy(det => new { vendorName = (det.product.vendor == null) ? "" : det.product.vendor.name });

            // Profit is the summed line totals minus the summed cost times quantity. For example,
            // lines with totals 100 and 50, and cost 30 × qty 2 and 10 × qty 1, give sales 150,
            // cost 70 and profit 80.
            var list = grouped.Select(grpd => new VendorTotal { vendorName = grpd.Key.vendorName, totalSales = grpd.Sum(g => g.total), totalCost = grpd.Sum(g=> (g.cost*g.qty)), totalProfit = grpd.Sum(g => g.total) - grpd.Sum(g => (g.cost* g.qty)) }).ToList();

            // Grand totals are taken before any clamping, so they still include negative vendor
            // figures.
            decimal totalS = list.Sum(l => l.totalSales);
            decimal totalC = list.Sum(l => l.totalCost);
            decimal totalP = list.Sum(l => l.totalProfit);

            // Clamping changes only the vendor rows, not the grand totals. With vendor A at sales
            // 150 and vendor B at -50, the total is 100, so after B is set to 0, A's sales percent
            // is 1.5.
            if(!allowNegatives)
            { 
                foreach (VendorTotal obj in from i in list where i.totalSales < 0 select i) obj.totalSales = 0;
                foreach (VendorTotal obj in from i in list where i.totalCost < 0 select i) obj.totalCost = 0;
                foreach (VendorTotal obj in from i in list where i.totalProfit < 0 select i)  obj.totalProfit = 0;
            }

            foreach(VendorTotal l in list)
            {
                // Each percent is a fraction of its grand total and is set only when that total is
                // positive, which avoids dividing by zero or by a negative total.
                if(totalC > 0)
                {
                    l.percentCost = l.totalCost / totalC;
                }
                if (totalP > 0)
                {
                    l.percentProfit = l.totalProfit / totalP;
                }
                if (totalS > 0)
                {
                    l.percentSales= l.totalSales / totalS;
                }
            }
            return list;
        }

        internal int getFirstVendor()
        {
            // Takes whichever vendor the query returns first, because no ordering is applied.
            return vendorStorageData.FirstOrDefault().id;
        }

        public IList getIxmezoKPI(DateTime _fromDate, DateTime _toDate)
        {
            // Compares full date-time values with both ends inclusive, unlike the vendor report,
            // which compares calendar dates only.
            return (from k in new XPQuery<RptIxmezoKPI>(this._session) where  k.fulfilledDate >= _fromDate && k.fulfilledDate <= _toDate select k).ToList();
        }
        

        public Decimal getCostOfGoods(bool IgnoreZero)
        {
            if (IgnoreZero)
            {
                // With IgnoreZero, only products with zero on hand are dropped, so negative
                // quantities still count toward the sum.
                return (from p in this._session.Query<Galtefen.JSMS.Business.Model.listViews.ProductList>() where p.qtyOnHand != 0 select p).Sum(p => p.qtyTimesCost);
            }
            else
            {
                return (from p in this._session.Query<Galtefen.JSMS.Business.Model.listViews.ProductList>() select p).Sum(p => p.qtyTimesCost);
            }

        }

        public int getQtyOfGoods(bool IgnoreZero)
        {
            if (IgnoreZero)
            {
                // Uses the same filter as getCostOfGoods but sums quantities instead of value.
                return (from p in this._session.Query<Galtefen.JSMS.Business.Model.listViews.ProductList>() where p.qtyOnHand != 0 select p).Sum(p => p.qtyOnHand);
            }
            else
            {
                return (from p in this._session.Query<Galtefen.JSMS.Business.Model.listViews.ProductList>() select p).Sum(p => p.qtyOnHand);
            }

        }
        public object getTotalNumberOfItems()
        {
            // Each sum counts only positive quantities, so negative stock never lowers the total.
            // The result is on hand plus reserved on hand, returned as a boxed int.
            int resultReserved = (from p in new XPQuery<CurrentProductInventory>(this._session) where p.qtyOnHandReserved > 0 select p).Sum(prd=>prd.qtyOnHandReserved);
            int result = (from p in new XPQuery<CurrentProductInventory>(this._session) where p.qtyOnHand > 0 select p).Sum(prd => prd.qtyOnHand);
            return (result + resultReserved);
        }

        public object getTotalNumberOfItemsOnOrder()
        {
            // Adds positive on-order and positive reserved on-order quantities, each summed by its
            // own query.
            int resultOnOrderReserved = (from p in new XPQuery<CurrentProductInventory>(this._session) where p.qtyOnOrder > 0 select p).Sum(prd => prd.qtyOnOrder);
            int resultOnOrder = (from p in new XPQuery<CurrentProductInventory>(this._session) where p.qtyOnOrderReserved > 0 select p).Sum(prd => prd.qtyOnOrderReserved);
            return (resultOnOrderReserved + resultOnOrder);
        }

        public object getTotalRetailValue()
        {
            // Values stock at each product's current price and counts only positive quantities.
            // For example, 3 on hand and 1 reserved at price 10 give 40.
            decimal result = (from p in new XPQuery<CurrentProductInventory>(this._session) where p.qtyOnHand > 0  select p).Sum(p => p.qtyOnHand * p.product.price);
            decimal resultReserved = (from p in new XPQuery<CurrentProductInventory>(this._session) where p.qtyOnHandReserved > 0 select p).Sum(p => p.qtyOnHandReserved * p.product.price);
            return (result + resultReserved);
        }

        public ReportTemplate GetStoreReceiptTemplate()
        {
            return GetReceiptTemplate(ReceiptReportType.StoreReceipt);
        }

        internal Invoice getInvoiceByNumber(string InvoiceNumber)
        {
            // Matches the invoice number exactly and gives null when no invoice matches.
            return (from inv in invoiceStorageData where inv.invoiceNumber == InvoiceNumber select inv).FirstOrDefault();
        }

        internal ReportTemplate GetStoreGiftReceiptTemplate()
        {
            return GetReceiptTemplate(ReceiptReportType.StoreGiftReceipt);
        }

        internal ReportTemplate GetGiftCardReceiptTemplate()
        {
            return GetReceiptTemplate(ReceiptReportType.GiftCardBalance);
        }

        internal ReportTemplate GetVoidReceiptTemplate()
        {
            return GetReceiptTemplate(ReceiptReportType.VoidReceipt);
        }

        private ReportTemplate GetReceiptTemplate(ReceiptReportType receiptType)
        {
            var TmpRptRel = receiptTemplateStorageData.Where(rec => rec.receiptType == receiptType).FirstOrDefault();
            // No layout for this receipt kind gives null.
            if(TmpRptRel == null)
            {
                return null;
            }
            // Second step: fetches the report template whose id equals the id of the report linked
            // to the receipt record.
            return (from rpt in reportTemplateStorageData where rpt.id == TmpRptRel.rpt.id select rpt).FirstOrDefault();
        }
        public bool HasVoidReceiptTemplate()
        {
            // When no void-receipt record exists, FirstOrDefault yields 0, so an id of 0 is read
            // as no template.
            int rptId= receiptTemplateStorageData.Where(rec => rec.receiptType == ReceiptReportType.VoidReceipt).Select(rec=> rec.rpt.id).FirstOrDefault();
            if(rptId == 0)
            {
                return false;
            }
            else
            {
                // A linked id does not by itself prove the template exists, so this also checks
                // that one with that id is present.
                return (from rpt in reportTemplateStorageData where rpt.id == rptId select rpt).Any();
            }
        }
        internal GiftCertificate getGiftCardLogByNumber(string giftCardNumber)
        {
            // Matches the serial number exactly and gives null when no certificate matches.
            return (from gc in giftStorageData where gc.serialNumber == giftCardNumber select gc).FirstOrDefault();
        }
    }
}
