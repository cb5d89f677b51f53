/*
 * Builds a print preview of one purchase order entirely in code: a page header, a detail band
 * bound to the order's own fields, and a nested detail report band that repeats once for each of
 * the order's lines. The order is fetched by key into a new Session on the app session's data
 * layer. It is then placed in a one-item collection that serves as the report's data source. The
 * constructor does all of the building, and ShowReport only opens the preview.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.CYDETIA.Application.Product
{
    /// <summary>
    /// The printed purchase order: its number, name, vendor, date and status, then each line with
    /// the quantity ordered; costs and totals only for users who may see them. Read in a session
    /// of its own, as the other order prints are.
    /// </summary>
    public class PurchaseOrderPrint
    {
        private readonly XtraReport _report;

        public PurchaseOrderPrint(int purchaseOrderId, IAppSession appSession)
        {
            var was = (AppSession)appSession;
            var session = new Session(was.dataLayer);
            // With LoadingEnabled false the collection does not query every PurchaseOrder, so it
            // holds only the one object added below and the report prints exactly one order.
            var orders = new XPCollection(session, typeof(PurchaseOrder)) { LoadingEnabled = false };
            orders.Add(session.GetObjectByKey<PurchaseOrder>(purchaseOrderId));

            // Both rights are needed. If either check fails, the cost labels lbTotal, lbCost and
            // lbLineTotal stay in the layout but are invisible.
            bool canSeeCosts = was.secCheck(SecDefs.SYSTEM_COSTANDPROFIT) && was.secCheck(SecDefs.SYSTEM_COSTANDPROFIT_PURCHASEORDERDETAIL);
            var pageHeader = new PageHeaderBand { Name = "PageHeader" };
            pageHeader.Controls.Add(new XRLabel { Name = "lbReportName", Text = "Purchase Order" });
            var detail = new DetailBand { Name = "Detail" };
            detail.Controls.AddRange(new XRControl[] {
                Field("lbPoNumber", "[poNumber]", true),
                Field("lbName", "[name]", true),
                Field("lbVendor", "[vendor.name]", true),
                Field("lbOrderDate", "[orderDate]", true),
                Field("lbStatus", "[status]", true),
                Field("lbTotal", "[total]", canSeeCosts) });
            var dbLine = new DetailBand { Name = "dbLine" };
            dbLine.Controls.AddRange(new XRControl[] {
                Field("lbStyleNumber", "[styleNumber]", true),
                Field("lbTitle", "[title]", true),
                Field("lbQtyOrdered", "[qtyordered]", true),
                Field("lbCost", "[cost]", canSeeCosts),
                Field("lbLineTotal", "[total]", canSeeCosts) });
            // DataMember points the band at the order's purchaseOrderDetails, so fields in dbLine
            // such as [cost] resolve against each line. That is why [total] is the line total here
            // but the order total in Detail.
            var drLines = new DetailReportBand { Name = "drLines", DataMember = "purchaseOrderDetails" };
            drLines.Bands.Add(dbLine);
            _report = new XtraReport { DisplayName = "Purchase Order" };
            _report.Bands.AddRange(new Band[] { pageHeader, detail, drLines });
            _report.DataSource = orders;
        }

        public void ShowReport()
        {
            _report.ShowPreviewDialog();
        }

        /// <summary>
        /// Binds the label's Text by expression rather than setting it, so "[vendor.name]" is
        /// evaluated per row, walking from the current object to its vendor.
        /// </summary>
        private static XRLabel Field(string name, string expression, bool visible)
        {
            var label = new XRLabel { Name = name, Visible = visible };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }
    }
}
