using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Framework.Dialogs
{
    partial class ValidationFailedView
    {
        private ListBox lbMessages;
        private SimpleButton btnOk;

        private void InitializeComponent()
        {
            lbMessages = new ListBox();
            btnOk = new SimpleButton();
            SuspendLayout();
            lbMessages.Name = "lbMessages";
            lbMessages.Location = new Point(12, 12);
            lbMessages.Size = new Size(456, 180);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(393, 204);
            ClientSize = new Size(480, 240);
            Controls.AddRange(new Control[] { lbMessages, btnOk });
            AcceptButton = btnOk;
            CancelButton = btnOk;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ValidationFailedView";
            ResumeLayout(false);
        }
    }
}
