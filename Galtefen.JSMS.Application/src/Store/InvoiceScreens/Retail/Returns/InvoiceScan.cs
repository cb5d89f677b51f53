using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Returns
{
    /// <summary>
    /// First step of a return: the number of the sale being returned is scanned or typed. A known
    /// number loads that sale's returnable lines (and its customer onto the return) and goes on to
    /// the choice of lines; "No Receipt" goes on without a sale (manual return).
    /// </summary>
    public class InvoiceScan : BaseReturnUserControl
    {
        private readonly LabelControl lblPrompt;
        private readonly TextEdit txtInvoiceNumber;
        private readonly SimpleButton sbFind;
        private readonly SimpleButton sbNoReceipt;
        private readonly SimpleButton sbCancel;

        public InvoiceScan(AppSession session)
        {
            was = session;
            lblPrompt = new LabelControl { Name = "lblPrompt", Text = "Scan or type the invoice number of the sale being returned", Location = new Point(20, 20) };
            txtInvoiceNumber = new TextEdit { Name = "txtInvoiceNumber", Location = new Point(20, 46), Size = new Size(300, 20) };
            sbFind = new SimpleButton { Name = "sbFind", Text = "Find", Location = new Point(330, 44) };
            sbNoReceipt = new SimpleButton { Name = "sbNoReceipt", Text = "No Receipt", Location = new Point(20, 84), Size = new Size(100, 23) };
            sbCancel = new SimpleButton { Name = "sbCancel", Text = "Cancel", Location = new Point(130, 84) };
            txtInvoiceNumber.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { sbFind_Click(s, e); e.Handled = true; } };
            sbFind.Click += sbFind_Click;
            sbNoReceipt.Click += (s, e) => mainForm.showInvoiceSelectionOrManual();
            sbCancel.Click += (s, e) => mainForm.Close();
            Controls.AddRange(new Control[] { lblPrompt, txtInvoiceNumber, sbFind, sbNoReceipt, sbCancel });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            mainForm.ActiveControl = txtInvoiceNumber;
        }

        private void sbFind_Click(object sender, EventArgs e)
        {
            var number = (txtInvoiceNumber.Text ?? "").Trim();
            if (irm.checkInvoiceNumber(number))
            {
                mainForm.showInvoiceSelectionOrManual();
            }
            else
            {
                XtraMessageBox.Show(this, "No sale has the invoice number " + number + ".", "Return");
                txtInvoiceNumber.SelectAll();
            }
        }
    }
}
