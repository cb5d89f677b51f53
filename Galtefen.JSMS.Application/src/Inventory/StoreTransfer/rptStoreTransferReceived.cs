/*
 * Builds the store transfer report in code. It has a page header with the title and a detail band
 * of transfer-level fields read from ReportInventoryDataSource. A nested band repeats for each
 * order line. Every field is a label whose Text is bound by an expression. SecurityCheck hides the
 * cost and received-total labels unless the session holds the cost permission.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    /// <summary>
    /// The printed receipt of a store transfer (StoreTransferPrint): the transfer's number, stores
    /// and status, then each product with the quantity sent and received; costs only for users who
    /// may see them.
    /// </summary>
    public class rptStoreTransferReceived : XtraReport, InventoryReport
    {
        /// <summary>
        /// A collection of ReportInventoryDataSource with no session or criteria set here;
        /// xpDataSource exposes it to code outside the report.
        /// </summary>
        private readonly XPCollection _xpDataSource;
        private readonly XRLabel lbCost;
        private readonly XRLabel lbReceivedTotal;

        public rptStoreTransferReceived()
        {
            _xpDataSource = new XPCollection { ObjectType = typeof(ReportInventoryDataSource) };
            var pageHeader = new PageHeaderBand { Name = "PageHeader" };
            pageHeader.Controls.Add(new XRLabel { Name = "lbReportName", Text = "Store Transfer Received" });
            var detail = new DetailBand { Name = "Detail" };
            // Kept in a field, like lbCost, so SecurityCheck can hide it.
            lbReceivedTotal = Field("lbReceivedTotal", "[ReceivedTotal]");
            detail.Controls.AddRange(new XRControl[] {
                Field("lbTransferNumber", "[receiveOrder.roNumber]"),
                Field("lbStoreName", "[StoreName]"),
                Field("lbDestinationStore", "[DestinationStore]"),
                Field("lbTransferStatus", "[TransferStatus]"),
                Field("lbCreated", "[Created]"),
                Field("lbReceivedItems", "[ReceivedItems]"),
                lbReceivedTotal });
            var dbLine = new DetailBand { Name = "dbLine" };
            lbCost = Field("lbCost", "[cost]");
            dbLine.Controls.AddRange(new XRControl[] {
                Field("lbStyleNumber", "[product.styleNumber]"),
                Field("lbTitle", "[product.title]"),
                Field("lbQtyOrdered", "[qtyordered]"),
                Field("lbQtyReceived", "[qtyreceived]"),
                lbCost });
            // Repeats dbLine once for each entry in receiveOrder.receivedOrderDetails of the
            // current data row.
            var drLines = new DetailReportBand { Name = "drLines", DataMember = "receiveOrder.receivedOrderDetails" };
            drLines.Bands.Add(dbLine);
            Bands.AddRange(new Band[] { pageHeader, detail, drLines });
            DataSource = _xpDataSource;
        }

        public XPCollection xpDataSource => _xpDataSource;

        public void SecurityCheck(AppSession appSession)
        {
            // One permission controls both labels: without it the line cost and the received total
            // are hidden, and with it both show.
            bool canSeeCosts = appSession.secCheck(SecDefs.JSMS_INVENTORY_GROUP_PRODUCT_DETAILS_COST_VISIBLE);
            lbCost.Visible = canSeeCosts;
            lbReceivedTotal.Visible = canSeeCosts;
        }

        private static XRLabel Field(string name, string expression)
        {
            var label = new XRLabel { Name = name };
            // The label's Text is evaluated from the expression against the current row, such as
            // [product.styleNumber] on a line.
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }
    }
}
