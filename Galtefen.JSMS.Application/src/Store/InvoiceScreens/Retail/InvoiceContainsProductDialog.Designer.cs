using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class InvoiceContainsProductDialog
    {
        private LabelControl lblMessage;
        private SimpleButton btnUseExisting;
        private SimpleButton btnAddNewLine;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            lblMessage = new LabelControl();
            btnUseExisting = new SimpleButton();
            btnAddNewLine = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lblMessage.Name = "lblMessage";
            lblMessage.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(376, 60);
            btnUseExisting.Name = "btnUseExisting";
            btnUseExisting.Text = "Add To Existing Line";
            btnUseExisting.DialogResult = InvoiceContainsProductDialogResult.UseExisting;
            btnUseExisting.Location = new Point(12, 84);
            btnUseExisting.Size = new Size(130, 23);
            btnAddNewLine.Name = "btnAddNewLine";
            btnAddNewLine.Text = "Add New Line";
            btnAddNewLine.DialogResult = InvoiceContainsProductDialogResult.AddNewLine;
            btnAddNewLine.Location = new Point(150, 84);
            btnAddNewLine.Size = new Size(130, 23);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 84);
            ClientSize = new Size(400, 120);
            Controls.AddRange(new Control[] { lblMessage, btnUseExisting, btnAddNewLine, btnCancel });
            AcceptButton = btnUseExisting;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Product Already On Invoice";
            Name = "InvoiceContainsProductDialog";
            ResumeLayout(false);
        }
    }
}
