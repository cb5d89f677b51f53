using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.EMail;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    /// <summary>
    /// Sends a receipt PDF to one address through the mail service as soon as it is shown, with the
    /// service's progress steps as its text. It closes with OK once the mail is sent; on a failure
    /// it shows the error until closed, and its result is Abort.
    /// </summary>
    public partial class EmailProgressForm : XtraForm
    {
        private readonly MemoryStream _receiptPdf;
        private readonly string _sendTo;

        public EmailProgressForm(MemoryStream receiptPdf, string sendTo)
        {
            _receiptPdf = receiptPdf;
            _sendTo = sendTo;
            InitializeComponent();
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                var service = ServiceLocator.Resolve<EMailService>();
                _receiptPdf.Position = 0;
                // The progress steps come back on the UI thread through the awaits.
                await service.SendMessageForReceiptAsync(_receiptPdf, _sendTo, ShowProgress);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                progressBar.Visible = false;
                lblStatus.Text = "E-mail to " + _sendTo + " could not be sent: " + ex.Message;
                sbClose.Visible = true;
            }
        }

        private void ShowProgress(string message)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<string>(ShowProgress), message);
            else
                lblStatus.Text = message;
        }

        private void sbClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }
    }
}
