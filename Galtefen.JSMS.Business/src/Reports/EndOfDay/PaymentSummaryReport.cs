using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Business.Reports.EndOfDay
{
    /// <summary>
    /// The payment summary of a date range: the store and the dates, then the payments by method
    /// and by currency and method (count and total). Its data is the PaymentSummaryReportModel that
    /// PaymentSummaryReportController puts in bindingSource1.
    /// </summary>
    public class PaymentSummaryReport : XtraReport
    {
        public BindingSource bindingSource1 = new BindingSource();

        public PaymentSummaryReport()
        {
            var header = new DetailBand { Name = "Detail" };
            header.Controls.AddRange(new XRControl[] {
                new XRLabel { Name = "lbTitle", Text = "Payment Summary" },
                Field("lbStoreName", "[StoreName]"),
                Field("lbDateRange", "[DateRange]") });
            Bands.AddRange(new Band[] {
                header,
                Breakdown("drByMethod", "PaymentBreakdownByMethod", "[MethodName] + ' ' + [DetailName]"),
                Breakdown("drByCurrencyAndMethod", "PaymentBreakdownByCurrencyAndMethod", "[CurrencyCode] + ' ' + [MethodName] + ' ' + [DetailName]") });
            DataSource = bindingSource1;
        }

        private static DetailReportBand Breakdown(string name, string member, string caption)
        {
            var line = new DetailBand { Name = name + "Line" };
            line.Controls.AddRange(new XRControl[] {
                Field(name + "Method", caption),
                Field(name + "Count", "[Count]"),
                Field(name + "Total", "[Total]") });
            var band = new DetailReportBand { Name = name, DataMember = member };
            band.Bands.Add(line);
            return band;
        }

        private static XRLabel Field(string name, string expression)
        {
            var label = new XRLabel { Name = name };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }
    }
}
