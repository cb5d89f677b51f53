/*
 * Dialog that collects a sheet name, a row count and a column count, then builds a SheetVm for the
 * BookVm the caller assigned. Callers read SheetVm only when the dialog result is OK. Each failed
 * check shows a message and leaves the dialog open for correction.
 */
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    public partial class NewSheetForm : BaseForm
    {
        public SheetVm SheetVm { get; set; }
        public BookVm BookVm { get; set; }

        public NewSheetForm()
        {
            InitializeComponent();
            txtColumns.EditValue = 6;
            txtRows.EditValue = 10;
            // This is the default, so closing the form any way other than through Add reports
            // Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtPageName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            // Parses the displayed text rather than EditValue, so text that is not a whole number
            // stops here.
            if (!int.TryParse(txtRows.Text, out int rows))
            {
                XtraMessageBox.Show("Invalid # of Rows");
                return;
            }

            if (!int.TryParse(txtColumns.Text, out int cols))
            {
                XtraMessageBox.Show("Invalid # of Cols");
                return;
            }

            if (rows < 1)
            {
                XtraMessageBox.Show("There must be atleast 1 row");
                return;
            }

            if (cols < 1)
            {
                XtraMessageBox.Show("There must be atleast 1 column");
                return;
            }

            // BookVm is passed in as set by the caller, so it must be assigned before Add is
            // pressed.
            SheetVm = new SheetVm(BookVm)
            {
                Cols = cols,
                Rows = rows,
                Name = txtPageName.Text
            };

            // OK is set only after SheetVm is built, so an OK result means SheetVm is populated.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
