/*
 * Pulls products through ProductSyncService with one button that starts a pull and, while it runs,
 * acts as a cancel button. The button caption decides which mode a click is in. A cancel click
 * only signals the shared token source, and the click that started the pull resets the controls
 * once PullProducts ends.
 */
using DevExpress.Utils.Extensions;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Inventory.ProductStatus
{
    public partial class ProductCloudForm : Controls.BaseForms.BaseForm
    {
        private readonly ProductSyncService _syncService;
        private System.Threading.CancellationTokenSource _cancellationTokenSource;
        public ProductCloudForm(
            ProductSyncService syncService)
        {
            _syncService = syncService;
            InitializeComponent();
            labelControl1.Text = "";
        }

        private async void simpleButton1_Click(object sender, EventArgs e)
        {
            // The Cancel caption is set only after the token source is created, so it is not null
            // here.
            if (simpleButton1.Text == Resources.ProductCloudForm_Cancel)
            {
                _cancellationTokenSource.Cancel();
                simpleButton1.Text = Resources.ProductCloudForm_Cancelling; 
                // Blocks a second cancel; the awaiting click re-enables the button when the pull
                // ends.
                simpleButton1.Enabled = false;
                return;
            }

            _cancellationTokenSource = new System.Threading.CancellationTokenSource();

            int count = 0;
            checkEdit1.Enabled = false;
            simpleButton1.Text = Resources.ProductCloudForm_Cancel;
            progressBarControl1.Visible = true;
            progressBarControl1.EditValue = 0;
            progressBarControl1.Properties.Maximum = 100;
            progressPanel1.Visible = true;
            labelControl1.Text = Resources.ProductCloudForm_Contacting_Cloud_Server;
            try
            {
                await _syncService.PullProducts(_cancellationTokenSource.Token, checkEdit1.Checked, (i, t) =>
            {
                // Controls are updated through Invoke in case the callback runs off the UI thread;
                // count is read after the await.
                Invoke(new MethodInvoker(() =>
                {
                    progressBarControl1.Visible = true;
                    progressBarControl1.Properties.Maximum = t;
                    progressBarControl1.EditValue = i;
                    System.Windows.Forms.Application.DoEvents();
                    count = i;
                    labelControl1.Text = $"{i}/{t}";

                }));
                return true;
                });
            }
            catch (OperationCanceledException)
            {
                // The status label below reports the cancellation.
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // A cancel click sets the token even if the pull then completes or fails, so the label
            // shows Cancelled; otherwise a last call of (250, 300) shows 250.
            if (!_cancellationTokenSource.IsCancellationRequested)
            {
                labelControl1.Text = string.Format(Resources.ProductCloudForm_Processed__0__Products, count);
            }
            else
            {
                labelControl1.Text = Resources.ProductCloudForm_simpleButton1_Click_Cancelled;
            }
            simpleButton1.Text = Resources.ProductCloudForm_Sync;
            simpleButton1.Enabled = true;
            progressBarControl1.Visible = false;
            checkEdit1.Enabled = true;
            progressPanel1.Visible = false;
        }
    }
}
