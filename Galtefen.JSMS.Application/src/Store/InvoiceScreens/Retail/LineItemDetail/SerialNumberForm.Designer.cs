using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    partial class SerialNumberForm
    {
        private ListBox lbSerials;
        private LabelControl lblSerial;
        private TextEdit txtSerial;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            lbSerials = new ListBox();
            lblSerial = new LabelControl();
            txtSerial = new TextEdit();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lbSerials.Name = "lbSerials";
            lbSerials.Location = new Point(12, 12);
            lbSerials.Size = new Size(296, 160);
            lbSerials.SelectedIndexChanged += lbSerials_SelectedIndexChanged;
            lblSerial.Name = "lblSerial";
            lblSerial.Text = "Serial #";
            lblSerial.Location = new Point(12, 187);
            txtSerial.Name = "txtSerial";
            txtSerial.Location = new Point(70, 184);
            txtSerial.Size = new Size(238, 20);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Location = new Point(152, 216);
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(233, 216);
            ClientSize = new Size(320, 252);
            Controls.AddRange(new Control[] { lbSerials, lblSerial, txtSerial, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SerialNumberForm";
            ResumeLayout(false);
        }
    }
}
