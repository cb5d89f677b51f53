using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// Asked when a product scanned onto the sale already has a line that can take more quantity:
    /// raise that line's quantity by one, or add a new line. The choice is the dialog's result.
    /// </summary>
    public partial class InvoiceContainsProductDialog : BaseForm
    {
        /// <summary>The dialog results of the two choices.</summary>
        public static class InvoiceContainsProductDialogResult
        {
            public const DialogResult UseExisting = DialogResult.Yes;
            public const DialogResult AddNewLine = DialogResult.No;
        }

        public InvoiceContainsProductDialog(InvoiceDetail existingDetail)
        {
            InitializeComponent();
            lblMessage.Text = string.Format("This invoice already has {0} (qty {1}).{2}Add one to that line, or add a new line?",
                existingDetail.description, existingDetail.qty, System.Environment.NewLine);
        }
    }
}
