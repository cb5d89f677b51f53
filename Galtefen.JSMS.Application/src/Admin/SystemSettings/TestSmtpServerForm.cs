using System;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings
{
    /// <summary>
    /// Sends one test message through the SMTP server that the settings screen shows, with the
    /// values on screen (which may not be saved yet), and reports whether the server took it.
    /// </summary>
    public partial class TestSmtpServerForm : XtraForm
    {
        private readonly AppSession _was;

        public string smtpServer;
        public int smtpPort = 25;
        public string smtpUser;
        public string smtpPassword;
        public bool useSSL;

        public TestSmtpServerForm(AppSession was)
        {
            _was = was;
            InitializeComponent();
            // The sender is the receipt e-mail sender that the receipts go out with.
            txtFrom.Text = _was.settings.system["system.receipt.email.from"];
        }

        private void sbSend_Click(object sender, EventArgs e)
        {
            lblResult.Text = "";
            try
            {
                using (var message = new MailMessage(txtFrom.Text, txtTo.Text, "SMTP server test", "This is a test message sent from the system settings."))
                using (SmtpClient client = EmailHelper.getSmtpClient(smtpServer, smtpPort, smtpUser, smtpPassword, useSSL))
                {
                    client.Timeout = 30000;
                    client.Send(message);
                }
                lblResult.Text = "The test message was sent.";
            }
            catch (Exception ex)
            {
                lblResult.Text = "The test message was not sent: " + ex.Message;
            }
        }

        private void sbClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
