using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class ParkInvoiceReasonForm
    {
        private LabelControl lblPrompt;
        private MemoEdit memoReason;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            lblPrompt = new LabelControl();
            memoReason = new MemoEdit();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Location = new Point(12, 12);
            memoReason.Name = "memoReason";
            memoReason.Location = new Point(12, 34);
            memoReason.Size = new Size(376, 110);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(232, 156);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 156);
            ClientSize = new Size(400, 192);
            Controls.AddRange(new Control[] { lblPrompt, memoReason, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ParkInvoiceReasonForm";
            ResumeLayout(false);
        }
    }
}
