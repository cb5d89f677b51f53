/*
 * Lets a cashier email or print the receipt for one invoice transaction. The constructor keeps the
 * session and transaction and fills in the address from the invoice's customer. The email handler
 * renders the invoice to an in-memory PDF, builds a message from system settings and sends it over
 * SMTP. The print handler hands the invoice to the report manager.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Services.Reports;
using AppSession = Galtefen.JSMS.Business.Services.Framework.Services.Security.AppSession;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail {
    public partial class ReceiptPrintEmail : BaseForm {
		AppSession _was;
		InvoiceTransaction _trans;

	    public ReceiptPrintEmail(AppSession was, InvoiceTransaction trans)	{
            _was = was;
            _trans = trans;
            // Must run before the address is set, since txtEMail is created inside it.
            InitializeComponent();

            // Both customer and its email must be non-null, or the box keeps whatever
            // InitializeComponent gave it.
            if (_trans.invoice.customer != null && _trans.invoice.customer.email != null) {
                txtEMail.Text = _trans.invoice.customer.email;
            }
        }

        private void sbEmailReceipt_Click(object sender, EventArgs e)	{
            try {
                System.Net.Mail.Attachment attachment;
                // The PDF is built in memory and attached under a fixed file name.
                attachment = new System.Net.Mail.Attachment(new ReportManager(_was).getReportAsPdfMemoryStream(_trans.invoice), "ExampleStoreInvoice.pdf", "application/pdf");

                System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage();
                email.Attachments.Add(attachment);
                email.From = new System.Net.Mail.MailAddress(_was.settings.system["system.receipt.email.from"]);
                // MailAddress throws when the typed text is empty or malformed, before anything
                // is sent.
                email.To.Add(new System.Net.Mail.MailAddress(txtEMail.Text));
                email.Subject = _was.settings.system["system.receipt.email.subject"];
                email.Body = _was.settings.system["system.receipt.email.text"];

                // Send blocks the form until the SMTP server answers.
                EmailHelperObsolete.getSmtpClient(_was.settings).Send(email);
            }
            catch (Exception err) {
                // A bad address or a refusing SMTP server is shown, and the form stays open to try
                // again.
                XtraMessageBox.Show("Email could not be sent, please check the email address." + Environment.NewLine + err.Message, "Cannot Send Email");
            }
        }


		private void simpleButton2_Click(object sender, EventArgs e) {
		    // Unlike the email path, printing has no try/catch here, so its errors are not shown
		    // in a message box.
		    new ReportManager(_was).PrintStoreReceipt(_trans.invoice, "");
		}

	}
}
