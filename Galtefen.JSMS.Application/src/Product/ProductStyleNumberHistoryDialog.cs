using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>
    /// Asks for a product's new style number; the product screen keeps the old one in the
    /// product's style number history when the dialog returns OK.
    /// </summary>
    public partial class ProductStyleNumberHistoryDialog : BaseForm
    {
        public ProductStyleNumberHistoryDialog(string currentStyleNumber)
        {
            InitializeComponent();
            txtCurrentStyleNumber.Text = currentStyleNumber;
        }

        /// <summary>The style number entered, upper-cased as the product stores it.</summary>
        public string NewStyleNumber => (txtNewStyleNumber.Text ?? "").ToUpper();

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNewStyleNumber.Text) || NewStyleNumber == txtCurrentStyleNumber.Text)
            {
                XtraMessageBox.Show("Please enter a new Style Number.", Text, MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
