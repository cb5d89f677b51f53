using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales
{
    /// <summary>
    /// The Chilean daily sales summary (comprobante de ventas) over the same model as the Colombian
    /// report: the company and store, the dates and the invoice range, then the totals by document
    /// type (sales, taxes, excluded, extra, grand total, invoices) and the payments by type.
    /// </summary>
    public class ChileDailySalesReportView : XtraReport
    {
        public BindingSource bindingSource1 = new BindingSource();

        public ChileDailySalesReportView()
        {
            var header = new DetailBand { Name = "Detail" };
            header.Controls.AddRange(new XRControl[] {
                new XRLabel { Name = "lbTitle", Text = "Comprobante de Ventas" },
                SyretecDailySalesReportView.Field("lbCompany", "[CompanyName] + ' ' + [CompanyTaxCode]"),
                SyretecDailySalesReportView.Field("lbStore", "[Code] + ' ' + [Name]"),
                SyretecDailySalesReportView.Field("lbDates", "[FromDate] + ' - ' + [ToDate]"),
                SyretecDailySalesReportView.Field("lbInvoices", "[FromInvoiceNum] + ' - ' + [ToInvoiceNum] + ' (' + [TotalInvoices] + ')'") });
            Bands.AddRange(new Band[] {
                header,
                SyretecDailySalesReportView.Lines("drDetailsTwo", "DetailsTwo", "[Code]", "[Name]", "[TotalSales]", "[TotalTaxes]", "[Excluded]", "[Extra]", "[GrandTotal]", "[TotalInvoices]"),
                SyretecDailySalesReportView.Lines("drPayments", "Payments", "[PaymentTypeDescription]", "[Amount]") });
            DataSource = bindingSource1;
        }
    }
}
