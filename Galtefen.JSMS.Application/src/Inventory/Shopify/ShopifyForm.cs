/*
 * Runs an inventory export on a BackgroundWorker so the window stays responsive while it works.
 * The button asks for a folder and starts the worker. The worker reports progress once, which
 * starts the marquee bar on the UI thread, and then calls ExportInventory. The completion handler
 * stops the bar and shows either a success message or the error. The form also opens its own unit
 * of work and hands it to XPO data sources through ResolveSession.
 */
namespace Galtefen.JSMS.Application.Inventory.Shopify
{
    using CsvHelper;
    using DevExpress.XtraEditors;
    using DevExpress.XtraRichEdit;
    using DevExpress.Xpo;
    using Galtefen.JSMS.Application.Controls.BaseForms;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using System;
    using System.ComponentModel;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ShopifyForm : BaseForm
    {
        private UnitOfWork _uow;
        private Product _product;
        private BackgroundWorker bwkr = new BackgroundWorker();

        public ShopifyForm(IAppSession appSession)
        {
            // The unit of work lives as long as the form and is what xpcProduct_ResolveSession
            // hands out.
            _uow = appSession.BeginUnitOfWork();
            InitializeComponent();
            bwkr.WorkerReportsProgress = true;
            bwkr.WorkerSupportsCancellation = true;
            bwkr.DoWork += new DoWorkEventHandler(bwkr_DoWork);
            bwkr.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwkr_RunWorkerCompleted);
            bwkr.ProgressChanged += new ProgressChangedEventHandler(bwkr_ProgressChanged);
            // The bar stays still until the worker's first progress report.
            marqueeProgressBarControl1.Properties.Stopped = true;
        }

        private void bwkr_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            marqueeProgressBarControl1.Properties.Stopped = false;
        }

        private void bwkr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Also runs when the work throws; the error in e.Error is shown instead of the
            // completion message.
            marqueeProgressBarControl1.Properties.Stopped = true;
            if (e.Error != null)
            {
                MessageBox.Show("Export Failed: " + e.Error.Message);
                return;
            }
            MessageBox.Show("Export Completed!");
        }


        public ShopifyForm()
        {
            InitializeComponent();
        }

        private void xpcProduct_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            e.Session = (DevExpress.Xpo.Helpers.ISessionProvider)_uow;
        }


        private void bwkr_DoWork(object sender, DoWorkEventArgs e)
        {
            bwkr.ReportProgress(0, "**** Importing Images from Website ****");
            // Runs on the worker thread; an exception thrown here ends the work and reaches
            // bwkr_RunWorkerCompleted as e.Error.
            ExportInventory();
        }

        private void btnInventory_Click(object sender, EventArgs e)
        {
            // IsBusy is tested first, so no folder dialog appears while an export runs, and
            // RunWorkerAsync, which throws while busy, is never called then.
            if (!bwkr.IsBusy && xtraFolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // A worker still busy from an earlier click is left to finish first.
                bwkr.RunWorkerAsync();
            }
        }
    }
}
