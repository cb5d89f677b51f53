using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class InvoiceCorrectionForm
    {
        private LabelControl lblCustomerTitle;
        private LabelControl lblCustomer;
        private SimpleButton sbCustomer;
        private LabelControl lblFulfilled;
        private DateEdit deFulfilled;
        private LabelControl lblReference;
        private TextEdit txtReference;
        private LabelControl lblReason;
        private MemoEdit memoReason;
        private SimpleButton sbSave;
        private SimpleButton sbCancel;

        private void InitializeComponent()
        {
            lblCustomerTitle = new LabelControl();
            lblCustomer = new LabelControl();
            sbCustomer = new SimpleButton();
            lblFulfilled = new LabelControl();
            deFulfilled = new DateEdit();
            lblReference = new LabelControl();
            txtReference = new TextEdit();
            lblReason = new LabelControl();
            memoReason = new MemoEdit();
            sbSave = new SimpleButton();
            sbCancel = new SimpleButton();
            SuspendLayout();
            lblCustomerTitle.Name = "lblCustomerTitle";
            lblCustomerTitle.Text = "Customer";
            lblCustomerTitle.Location = new Point(12, 15);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Location = new Point(120, 15);
            sbCustomer.Name = "sbCustomer";
            sbCustomer.Text = "Change";
            sbCustomer.Location = new Point(313, 10);
            sbCustomer.Click += sbCustomer_Click;
            lblFulfilled.Name = "lblFulfilled";
            lblFulfilled.Text = "Fulfilled Date";
            lblFulfilled.Location = new Point(12, 45);
            deFulfilled.Name = "deFulfilled";
            deFulfilled.Location = new Point(120, 42);
            deFulfilled.Size = new Size(150, 20);
            lblReference.Name = "lblReference";
            lblReference.Text = "Other Store Invoice #";
            lblReference.Location = new Point(12, 75);
            txtReference.Name = "txtReference";
            txtReference.Location = new Point(120, 72);
            txtReference.Size = new Size(150, 20);
            lblReason.Name = "lblReason";
            lblReason.Text = "Reason";
            lblReason.Location = new Point(12, 105);
            memoReason.Name = "memoReason";
            memoReason.Location = new Point(120, 102);
            memoReason.Size = new Size(268, 60);
            sbSave.Name = "sbSave";
            sbSave.Text = "Save";
            sbSave.Location = new Point(232, 176);
            sbSave.Click += sbSave_Click;
            sbCancel.Name = "sbCancel";
            sbCancel.Text = "Cancel";
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(313, 176);
            ClientSize = new Size(400, 212);
            Controls.AddRange(new Control[] { lblCustomerTitle, lblCustomer, sbCustomer, lblFulfilled, deFulfilled, lblReference, txtReference, lblReason, memoReason, sbSave, sbCancel });
            CancelButton = sbCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Invoice Correction";
            Name = "InvoiceCorrectionForm";
            Load += InvoiceCorrectionForm_Load;
            ResumeLayout(false);
        }
    }
}
