using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class GiftReceiptForm
    {
        private LabelControl lblInvoice;
        private TextEdit txtInvoiceNumber;
        private SimpleButton sbFind;
        private GridControl gcLines;
        private GridView gvLines;
        private LabelControl lblPrinter;
        private LookUpEdit cbPrinters;
        private SimpleButton sbPreview;
        private SimpleButton sbPrint;
        private SimpleButton sbClose;

        private void InitializeComponent()
        {
            lblInvoice = new LabelControl();
            txtInvoiceNumber = new TextEdit();
            sbFind = new SimpleButton();
            gcLines = new GridControl();
            gvLines = new GridView();
            lblPrinter = new LabelControl();
            cbPrinters = new LookUpEdit();
            sbPreview = new SimpleButton();
            sbPrint = new SimpleButton();
            sbClose = new SimpleButton();
            SuspendLayout();
            lblInvoice.Name = "lblInvoice";
            lblInvoice.Text = "Invoice #";
            lblInvoice.Location = new Point(12, 15);
            txtInvoiceNumber.Name = "txtInvoiceNumber";
            txtInvoiceNumber.Location = new Point(80, 12);
            txtInvoiceNumber.Size = new Size(200, 20);
            sbFind.Name = "sbFind";
            sbFind.Text = "Find";
            sbFind.Location = new Point(288, 10);
            sbFind.Click += sbFind_Click;
            gcLines.Name = "gcLines";
            gcLines.Location = new Point(12, 42);
            gcLines.Size = new Size(576, 240);
            gcLines.MainView = gvLines;
            gvLines.Name = "gvLines";
            gvLines.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(GiftReceiptLine.StyleNumber), Caption = "Item", Visible = true, Width = 100, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = nameof(GiftReceiptLine.Description), Caption = "Description", Visible = true, Width = 290, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = nameof(GiftReceiptLine.Qty), Caption = "Sold", Visible = true, Width = 70, OptionsColumn = { AllowEdit = false } },
                new GridColumn { FieldName = nameof(GiftReceiptLine.GiftQty), Caption = "On Gift Receipt", Visible = true, Width = 90 }
            });
            lblPrinter.Name = "lblPrinter";
            lblPrinter.Text = "Printer";
            lblPrinter.Location = new Point(12, 297);
            cbPrinters.Name = "cbPrinters";
            cbPrinters.Location = new Point(80, 294);
            cbPrinters.Size = new Size(200, 20);
            cbPrinters.Properties.DisplayMember = "PrinterName";
            cbPrinters.Properties.ValueMember = "PrinterId";
            sbPreview.Name = "sbPreview";
            sbPreview.Text = "Preview";
            sbPreview.Location = new Point(346, 292);
            sbPreview.Click += sbPreview_Click;
            sbPrint.Name = "sbPrint";
            sbPrint.Text = "Print";
            sbPrint.Location = new Point(427, 292);
            sbPrint.Click += sbPrint_Click;
            sbClose.Name = "sbClose";
            sbClose.Text = "Close";
            sbClose.DialogResult = DialogResult.Cancel;
            sbClose.Location = new Point(508, 292);
            ClientSize = new Size(600, 328);
            Controls.AddRange(new Control[] { lblInvoice, txtInvoiceNumber, sbFind, gcLines, lblPrinter, cbPrinters, sbPreview, sbPrint, sbClose });
            CancelButton = sbClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Gift Receipt";
            Name = "GiftReceiptForm";
            Load += GiftReceiptForm_Load;
            ResumeLayout(false);
        }
    }
}
