using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Reports
{
    /// <summary>
    /// The check list for pulling a web order: the order's number and customer, then each line's
    /// product and quantity to take from its location. Its data source is xpInvoice, which
    /// PullOrderCheckListReport fills with the order.
    /// </summary>
    public class rptPullOrderCheckList : XtraReport
    {
        public XPCollection xpInvoice;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private DetailReportBand drLines;
        private DetailBand dbLine;

        public rptPullOrderCheckList()
        {
            xpInvoice = new XPCollection { ObjectType = typeof(Invoice) };
            PageHeader = new PageHeaderBand { Name = "PageHeader" };
            PageHeader.Controls.Add(new XRLabel { Name = "lbReportName", Text = "Pull Order Check List" });
            Detail = new DetailBand { Name = "Detail" };
            Detail.Controls.AddRange(new XRControl[] {
                Field("lbInvoiceNumber", "[invoiceNumber]"),
                Field("lbCustomer", "[customer.fullName]") });
            dbLine = new DetailBand { Name = "dbLine" };
            dbLine.Controls.AddRange(new XRControl[] {
                Field("lbStyleNumber", "[product.styleNumber]"),
                Field("lbTitle", "[product.title]"),
                Field("lbLocation", "[location.description]"),
                Field("lbQty", "[qty]") });
            drLines = new DetailReportBand { Name = "drLines", DataMember = "details" };
            drLines.Bands.Add(dbLine);
            Bands.AddRange(new Band[] { PageHeader, Detail, drLines });
            DataSource = xpInvoice;
        }

        private static XRLabel Field(string name, string expression)
        {
            var label = new XRLabel { Name = name };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }
    }
}
