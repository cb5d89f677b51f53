/*
 * Runs one polling call on a background worker as soon as the dialog loads, then shows either the
 * sale and return counts or an error text. Load moves the error and loading panels to the success
 * panel's position so all three share one spot, shows only the loading panel and starts the
 * worker. DoWork stores its outcome in _results, which RunWorkerCompleted reads afterwards to swap
 * the panels. With the control box off, the OK button, hidden until the work completes, is the
 * dialog's own way to close.
 */
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Services;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.Popups
{
    public partial class UltraPosPollingDialog : Form
    {
        private UltraPollingResultDto _results;

        public UltraPosPollingDialog()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            InitializeComponent();
        }

        /// <summary>
        /// Raised on the thread that started the worker, here the UI thread, so controls can be
        /// changed directly.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.pnlLoading.Visible = false;
            this.btnOk.Visible = true;

            if (_results.errored)
            {
                this.pnlError.Visible = true;
                this.meErrorMessage.Text = _results.ErrorMessage;
            }
            else
            {
                this.pnlSuccess.Visible = true;
                this.lblNumReturns.Text = _results.ReturnsPulled.ToString();
                this.lblNumSales.Text = _results.SalesPulled.ToString();
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                IntegrationServiceProxy intSvc = ServiceLocator.Resolve<IntegrationServiceProxy>();
                _results = intSvc.ultraPoll();
            }
            catch(Exception ex)
            {
                _results = new UltraPollingResultDto
                {
                    errored = true,
                    ErrorMessage = ex.Message
                };
            }
        }

        private void UltraPosPollingDialog_Load(object sender, EventArgs e)
        {
            this.pnlError.Top = this.pnlSuccess.Top;
            this.pnlError.Left = this.pnlSuccess.Left;

            this.pnlError.Visible = false;

            this.pnlLoading.Top = this.pnlSuccess.Top;
            this.pnlLoading.Left = this.pnlSuccess.Left;

            this.pnlLoading.Visible = true;
            this.pnlSuccess.Visible = false;
            this.btnOk.Visible = false;

            backgroundWorker1.RunWorkerAsync();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
