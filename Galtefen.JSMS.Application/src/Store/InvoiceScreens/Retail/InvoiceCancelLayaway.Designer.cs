using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class InvoiceCancelLayaway
    {
        private LabelControl lblSummary;
        private GridControl gcPayments;
        private GridView gvPayments;
        private SimpleButton btnYes;
        private SimpleButton btnNo;

        private void InitializeComponent()
        {
            lblSummary = new LabelControl();
            gcPayments = new GridControl();
            gvPayments = new GridView();
            btnYes = new SimpleButton();
            btnNo = new SimpleButton();
            SuspendLayout();
            lblSummary.Name = "lblSummary";
            lblSummary.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblSummary.Location = new Point(12, 12);
            lblSummary.Size = new Size(456, 50);
            gcPayments.Name = "gcPayments";
            gcPayments.Location = new Point(12, 68);
            gcPayments.Size = new Size(456, 160);
            gcPayments.MainView = gvPayments;
            gvPayments.Name = "gvPayments";
            gvPayments.OptionsBehavior.Editable = false;
            gvPayments.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(InvoicePayment.method), Caption = "Method", Visible = true },
                new GridColumn { FieldName = nameof(InvoicePayment.amount), Caption = "Amount", Visible = true },
                new GridColumn { FieldName = nameof(InvoicePayment.posted), Caption = "Posted", Visible = true }
            });
            btnYes.Name = "btnYes";
            btnYes.Text = "Cancel Layaway";
            btnYes.DialogResult = DialogResult.Yes;
            btnYes.Location = new Point(262, 240);
            btnYes.Size = new Size(110, 23);
            btnNo.Name = "btnNo";
            btnNo.Text = "Keep Layaway";
            btnNo.DialogResult = DialogResult.No;
            btnNo.Location = new Point(378, 240);
            btnNo.Size = new Size(90, 23);
            ClientSize = new Size(480, 276);
            Controls.AddRange(new Control[] { lblSummary, gcPayments, btnYes, btnNo });
            CancelButton = btnNo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "InvoiceCancelLayaway";
            ResumeLayout(false);
        }
    }
}
