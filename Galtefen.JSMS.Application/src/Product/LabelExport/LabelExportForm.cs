/*
 * Shows the given label rows in an editable grid bound straight to the list, so checks and counts
 * typed by the user land in the list itself. On Export, the rows marked to print with a positive
 * count are written by WriteLabels to a CSV file the user picks. The form then reports the total
 * label count and closes. WriteLabels is static and needs no form instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CsvHelper;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.LabelExport
{
    /// <summary>
    /// The label export of the products chosen (Products tab, purchase order, product screen): the
    /// rows to print with the number of labels of each, written to a CSV file that the label
    /// printer's program reads (style number, title, vendor, department, price, quantity).
    /// </summary>
    public partial class LabelExportForm : BaseForm
    {
        private readonly IAppSession _appSession;
        private readonly List<ProductLabelExport> _labels;

        public LabelExportForm(IAppSession appSession, List<ProductLabelExport> labels)
        {
            InitializeComponent();
            _appSession = appSession;
            _labels = labels;
            gcLabels.DataSource = _labels;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so a count or check just typed is in the list
            // before it is filtered.
            gvLabels.CloseEditor();
            gvLabels.UpdateCurrentRow();
            // A row that is checked but has a count of zero or less is skipped.
            var toPrint = _labels.Where(l => l.print && l.qtyToPrint > 0).ToList();
            if (toPrint.Count == 0)
            {
                XtraMessageBox.Show("No labels are selected to print.", Text, MessageBoxButtons.OK);
                return;
            }
            using (var sfd = new SaveFileDialog { Filter = "CSV files (*.csv)|*.csv", FileName = "labels.csv" })
            {
                if (sfd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                WriteLabels(sfd.FileName, toPrint);
            }
            // Counts labels, not rows: two rows with counts 3 and 5 report "8 labels exported."
            XtraMessageBox.Show(string.Format("{0} labels exported.", toPrint.Sum(l => l.qtyToPrint)), Text, MessageBoxButtons.OK);
            Close();
        }

        /// <summary>Writes one CSV row per product with the number of labels to print.</summary>
        public static void WriteLabels(string fileName, IEnumerable<ProductLabelExport> labels)
        {
            // The StreamWriter overwrites any existing file, and the invariant culture keeps
            // separators the same on every machine.
            using (var writer = new StreamWriter(fileName))
            using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                foreach (var header in new[] { "StyleNumber", "Title", "Vendor", "Department", "Price", "Quantity" })
                {
                    csv.WriteField(header);
                }
                csv.NextRecord();
                foreach (var label in labels)
                {
                    csv.WriteField(label.styleNumber);
                    csv.WriteField(label.title);
                    // A row with no vendor or department gets an empty field there.
                    csv.WriteField(label.vendor?.name);
                    csv.WriteField(label.department?.name);
                    // Price always has two decimals and a period, so 12.5 becomes 12.50; the row's
                    // product must not be null.
                    csv.WriteField(label.product.price.ToString("0.00", CultureInfo.InvariantCulture));
                    csv.WriteField(label.qtyToPrint);
                    csv.NextRecord();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
