using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Business.Services.Store.InvoiceNumbering;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Shared
{
    partial class InvoiceNumberWarningForm
    {
        public AvailabilityBindingSource BindingSource;
        private LabelControl lblMessage;
        private GridControl gcNumbers;
        private GridView gvNumbers;
        private SimpleButton btnOk;

        private void InitializeComponent()
        {
            BindingSource = new AvailabilityBindingSource();
            lblMessage = new LabelControl();
            gcNumbers = new GridControl();
            gvNumbers = new GridView();
            btnOk = new SimpleButton();
            SuspendLayout();
            lblMessage.Name = "lblMessage";
            lblMessage.Text = "These invoice number sequences are running out of numbers:";
            lblMessage.Location = new Point(12, 12);
            gcNumbers.Name = "gcNumbers";
            gcNumbers.Location = new Point(12, 34);
            gcNumbers.Size = new Size(576, 180);
            gcNumbers.MainView = gvNumbers;
            gcNumbers.DataSource = BindingSource;
            gvNumbers.Name = "gvNumbers";
            gvNumbers.OptionsBehavior.Editable = false;
            gvNumbers.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(InvoiceNumberAvailablility.InvoiceType), Caption = "Invoice Type", Visible = true },
                new GridColumn { FieldName = nameof(InvoiceNumberAvailablility.InvoiceClass), Caption = "Class", Visible = true },
                new GridColumn { FieldName = nameof(InvoiceNumberAvailablility.NextNumberWillBe), Caption = "Next Number", Visible = true },
                new GridColumn { FieldName = nameof(InvoiceNumberAvailablility.MaxNumberIs), Caption = "Last Number", Visible = true },
                new GridColumn { FieldName = nameof(InvoiceNumberAvailablility.NumbersLeft), Caption = "Numbers Left", Visible = true }
            });
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(513, 226);
            ClientSize = new Size(600, 262);
            Controls.AddRange(new Control[] { lblMessage, gcNumbers, btnOk });
            AcceptButton = btnOk;
            CancelButton = btnOk;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Invoice Numbers Running Out";
            Name = "InvoiceNumberWarningForm";
            ResumeLayout(false);
        }
    }
}
