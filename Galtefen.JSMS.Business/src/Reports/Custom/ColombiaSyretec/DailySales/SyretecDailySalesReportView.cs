using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales
{
    /// <summary>
    /// The Colombian daily sales report: the company and store, the dates and the invoice range,
    /// then the sales by line (gross, discounts, net, VAT, total) and the payments by type. Its data
    /// is the SyretecDailySalesReportModel that SyretecDailySalesReportController puts in bindingSource1.
    /// </summary>
    public class SyretecDailySalesReportView : XtraReport
    {
        public BindingSource bindingSource1 = new BindingSource();

        public SyretecDailySalesReportView()
        {
            var header = new DetailBand { Name = "Detail" };
            header.Controls.AddRange(new XRControl[] {
                new XRLabel { Name = "lbTitle", Text = "Informe Diario de Ventas" },
                Field("lbCompany", "[CompanyName] + ' ' + [CompanyTaxCode]"),
                Field("lbStore", "[Code] + ' ' + [Name]"),
                Field("lbDates", "[FromDate] + ' - ' + [ToDate]"),
                Field("lbInvoices", "[FromInvoiceNum] + ' - ' + [ToInvoiceNum] + ' (' + [TotalInvoices] + ')'") });
            Bands.AddRange(new Band[] {
                header,
                Lines("drDetails", "Details", "[Line]", "[GrossSales]", "[Discounts]", "[NetSales]", "[PcntIVA]", "[TotalIVA]", "[TotalSales]"),
                Lines("drPayments", "Payments", "[PaymentTypeDescription]", "[Amount]") });
            DataSource = bindingSource1;
        }

        internal static DetailReportBand Lines(string name, string member, params string[] expressions)
        {
            var line = new DetailBand { Name = name + "Line" };
            for (int i = 0; i < expressions.Length; i++)
            {
                line.Controls.Add(Field(name + "Field" + i, expressions[i]));
            }
            var band = new DetailReportBand { Name = name, DataMember = member };
            band.Bands.Add(line);
            return band;
        }

        internal static XRLabel Field(string name, string expression)
        {
            var label = new XRLabel { Name = name };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }
    }
}
