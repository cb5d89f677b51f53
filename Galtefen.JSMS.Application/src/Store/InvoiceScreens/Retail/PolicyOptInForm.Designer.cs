using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class PolicyOptInForm
    {
        private LabelControl lblTitle;
        private MemoEdit memoPolicy;
        private LabelControl lblSignHere;
        private Panel pnlSignature;
        private SimpleButton sbClearSignature;
        private SimpleButton sbAccept;
        private SimpleButton sbReject;

        private void InitializeComponent()
        {
            lblTitle = new LabelControl();
            memoPolicy = new MemoEdit();
            lblSignHere = new LabelControl();
            pnlSignature = new Panel();
            sbClearSignature = new SimpleButton();
            sbAccept = new SimpleButton();
            sbReject = new SimpleButton();
            SuspendLayout();
            lblTitle.Name = "lblTitle";
            lblTitle.Location = new Point(12, 12);
            memoPolicy.Name = "memoPolicy";
            memoPolicy.Location = new Point(12, 34);
            memoPolicy.Size = new Size(576, 260);
            memoPolicy.Properties.ReadOnly = true;
            lblSignHere.Name = "lblSignHere";
            lblSignHere.Text = "Sign here";
            lblSignHere.Location = new Point(12, 302);
            pnlSignature.Name = "pnlSignature";
            pnlSignature.Location = new Point(12, 320);
            pnlSignature.Size = new Size(480, 110);
            pnlSignature.BorderStyle = BorderStyle.FixedSingle;
            pnlSignature.BackColor = Color.White;
            pnlSignature.Paint += pnlSignature_Paint;
            pnlSignature.MouseDown += pnlSignature_MouseDown;
            pnlSignature.MouseMove += pnlSignature_MouseMove;
            pnlSignature.MouseUp += pnlSignature_MouseUp;
            sbClearSignature.Name = "sbClearSignature";
            sbClearSignature.Text = "Clear";
            sbClearSignature.Location = new Point(508, 320);
            sbClearSignature.Click += sbClearSignature_Click;
            sbAccept.Name = "sbAccept";
            sbAccept.Text = "Accept";
            sbAccept.Location = new Point(427, 444);
            sbAccept.Click += sbAccept_Click;
            sbReject.Name = "sbReject";
            sbReject.Text = "Reject";
            sbReject.Location = new Point(508, 444);
            sbReject.Click += sbReject_Click;
            ClientSize = new Size(600, 480);
            Controls.AddRange(new Control[] { lblTitle, memoPolicy, lblSignHere, pnlSignature, sbClearSignature, sbAccept, sbReject });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "PolicyOptInForm";
            ResumeLayout(false);
        }
    }
}
