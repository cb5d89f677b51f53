/*
 * Runs one payment request through submit, polling and showing the result. Load hides the buttons
 * and calls SubmitRequest, which queues Request on a worker thread, enables the one-second
 * refreshStatusTimer and polls once at once. Each Tick reads the status by Request.Gid. Once it
 * reads Processed, RequestCompleted fetches the finished request and either shows its error with
 * the back and cancel buttons or passes it to pw.PaymentProcessedOk. pw.IsProcessing is set true
 * before queuing and false when the submit fails or a completed request is fetched.
 */
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    public partial class PaymentProcessing : BasePaymentView
    {
        public PaymentProcessing()
        {
            InitializeComponent();
        }

        private async void PaymentProcessing_Load(object sender, EventArgs e)
        {
            // The timer stays off until the request is queued, so no poll asks for the status of a
            // request that has not been submitted.
            refreshStatusTimer.Enabled = false;

            sbCancel.Visible = false;
            sbBack.Visible = false;

            pbProcessingPayment.Visible = true;
            lblError.Visible = false;
            lblProcess.Text = Resources.PaymentProcessing_PaymentProcessing_Load_Sending_Payment_Request;

            await SubmitRequest();
        }

        private async Task SubmitRequest()
        {
            pw.IsProcessing = true;

            try
            {
                // Task.Run moves the queue call off the UI thread. After the await, the control
                // updates below run back on the form's synchronization context.
                await Task.Run(() => { pw.Service.QueueRequest(Request); });

                lblProcess.Text = Resources.PaymentProcessing_SubmitRequest_Request_Submitted;

                refreshStatusTimer.Enabled = true;
                // This polls straight away instead of waiting the 1000 ms interval, so a request
                // that is already Processed completes without delay.
                Tick();
            }
            catch (Exception ex)
            {
                lblProcess.Text = Resources.PaymentProcessing_SubmitRequest_Error_submitting_request;
                lblError.Visible = true;
                lblError.Text = ex.Message;

                refreshStatusTimer.Enabled = false;
                pbProcessingPayment.Visible = false;

                sbBack.Enabled = true;
                sbBack.Visible = true;

                sbCancel.Enabled = true;
                sbCancel.Visible = true;

                // A failed submit clears the flag and shows the back and cancel buttons.
                pw.IsProcessing = false;
            }
        }

        public void Tick()
        
        {
            var Status = pw.Service.GetRequestStatus(Request.Gid);

            // Any other status only updates the text, and the timer polls again a second later.
            if (Status.Status == InvoicePaymentProcessRequestDto.RequestStatus.Processed)
            {
                // Stopping the timer first keeps later ticks from fetching and handling the
                // completed request a second time.
                refreshStatusTimer.Stop();
                RequestCompleted();
                return;
            }

            lblProcess.Text = Status.StatusMessage;
        }

        public void RequestCompleted()
        {
            refreshStatusTimer.Enabled = false;

            var request = pw.Service.GetCompletedRequest(Request.Gid);

            pw.IsProcessing = false;

            pbProcessingPayment.Visible = false;
            lblProcess.Visible = false;

            if (request.Success is false)
            {
                lblError.Text = request.ErrorMessage;
                lblError.Visible = true;

                sbBack.Enabled = true;
                sbBack.Visible = true;

                sbCancel.Enabled = true;
                sbCancel.Visible = true;
            }
            else
                pw.PaymentProcessedOk(request);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Tick();
        }

        private void sbCancel_Click(object sender, EventArgs e)
        {
            pw.Close();
        }

        private void sbBack_Click(object sender, EventArgs e)
        {
            pw.popView();
        }
    }
}
