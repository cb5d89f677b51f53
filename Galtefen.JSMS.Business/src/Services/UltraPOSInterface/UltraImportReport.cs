using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Business.Services.UltraPOSInterface
{
    /// <summary>
    /// The report of one imported Ultra file: the file's name and dates, then each line with its
    /// Ultra item, style number, price, quantities, error flag and comments. Its data is the
    /// UltraImportFileInfo that UltraDataFileImportService puts in bindingSource1.
    /// </summary>
    public class UltraImportReport : XtraReport
    {
        public BindingSource bindingSource1 = new BindingSource();

        public UltraImportReport()
        {
            var header = new DetailBand { Name = "Detail" };
            header.Controls.AddRange(new XRControl[] {
                new XRLabel { Name = "lbTitle", Text = "Ultra Import Report" },
                Field("lbFileName", "[FileNameImported]"),
                Field("lbDateImported", "[DateImported]"),
                Field("lbDateProcessed", "[DateProcessed]") });

            var line = new DetailBand { Name = "DetailLine" };
            line.Controls.AddRange(new XRControl[] {
                Field("lbUltraItemNumber", "[UltraItemNumber]"),
                Field("lbStyleNumber", "[IxmezoStyleNumber]"),
                Field("lbUltraPrice", "[UltraPrice]"),
                Field("lbUltraQuantity", "[UltraQuantity]"),
                Field("lbCharmQuantity", "[CharmQuantity]"),
                Field("lbErrored", "[Errored]"),
                Field("lbComments", "[Comments]") });
            var details = new DetailReportBand { Name = "drDetails", DataMember = "Details" };
            details.Bands.Add(line);

            Bands.AddRange(new Band[] { header, details });
            DataSource = bindingSource1;
        }

        private static XRLabel Field(string name, string expression)
        {
            var label = new XRLabel { Name = name };
            label.ExpressionBindings.Add(new ExpressionBinding("Text", expression));
            return label;
        }
    }
}
