/*
 * Runs a dialog that looks up one invoice's order number, shows that order's fiscal-document and
 * receipt status from the site client, and lets the user re-run the sales download for just that
 * order. Load reads the invoice number from the database, stores it in _orderNumber and then calls
 * UpdateOrderFromSite. The reprocess button calls Process, which passes the same stored order
 * number to the download service. InvoiceId must be set before the form is shown, and both the
 * lookup and the processing depend on Load having filled _orderNumber.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Application.Controls.BaseForms;
using System.Linq;

namespace Galtefen.JSMS.Application.Interfaces
{
    /// <summary>
    /// Dialog that takes its three dependencies through the public constructor and keeps one order
    /// number per opening.
    /// </summary>
    public class ReprocessCscSiteOrder : BaseForm
    {
        IAppSession _appSession;
        CharmSysCloudExtSiteSalesDownloadService _service;
        CharmSysCloudExtSiteApiClient _client;
        /// <summary>
        /// Null until Load finds the invoice, then shared by UpdateOrderFromSite and both branches
        /// of Process.
        /// </summary>
        string _orderNumber;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private TextEdit textEdit1;
        private SimpleButton sbProcessOrder;
        private ProgressPanel progressPanel1;
        private MemoEdit memoEdit1;
        private SimpleButton sbDone;
        private CheckEdit ckCscFiscalDocGenerated;
        private CheckEdit ckHasReceit;
        private HyperlinkLabelControl hyperlinkLabelControl1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Set this before the form is shown, because Load reads it to find the order number.
        /// </summary>
        public int InvoiceId { get; set; }

        /// <summary>
        /// Stores the session, download service and site client that Load, UpdateOrderFromSite and
        /// Process use.
        /// </summary>
        public ReprocessCscSiteOrder(IAppSession appSession
            , CharmSysCloudExtSiteSalesDownloadService service
            , CharmSysCloudExtSiteApiClient client)
        {
            _appSession = appSession;
            _service = service;
            _client = client;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls only, so the session, service and client fields stay null.
        /// </summary>
        private ReprocessCscSiteOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is an async void event handler, so errors are caught here; none can reach the
        /// caller.
        /// </summary>
        private async void ReprocessCscSiteOrder_Load(object sender, EventArgs e)
        {
            progressPanel1.Visible = true;
            try
            {
                using (DevExpress.Xpo.UnitOfWork uow = _appSession.BeginUnitOfWork())
                {
                    // Only the invoice number is read, and it is taken from the first invoice
                    // whose id equals InvoiceId.
                    var orderNumber = uow.Query<Invoice>()
                        .Where(i => i.id == InvoiceId)
                        .Select(i => i.invoiceNumber)
                        .FirstOrDefault();

                    // FirstOrDefault gives null when no invoice has this id. Processing then stays
                    // disabled because there is no order number to send.
                    if (orderNumber == null)
                    {
                        memoEdit1.Text = "Error, unable to find invoice.";
                        sbProcessOrder.Enabled = false;
                        return;
                    }
                    
                    // The read-only text box shows the same value that later calls send to the
                    // site and service.
                    textEdit1.EditValue = orderNumber;
                    _orderNumber = orderNumber;

                    // This is awaited inside the using block, so the unit of work stays open until
                    // the site lookup finishes.
                    await UpdateOrderFromSite();
                }
            }
            catch (Exception ex)
            {
                // Failures from the database query or from the site lookup end up here, and the
                // finally block still hides the progress panel.
                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                progressPanel1.Visible = false;
            }
        }

        /// <summary>
        /// Reads _orderNumber, so it gives meaningful results only after Load has set that field.
        /// </summary>
        public async Task UpdateOrderFromSite()
        {
            // Clear the earlier state first so a missing site order never shows stale checks or a
            // stale link.
            ckCscFiscalDocGenerated.Checked = false;
            ckHasReceit.Checked = false;
            hyperlinkLabelControl1.Text = "";


            // A null reply is treated as the order not existing on the site.
            var siteOrder = await _client.GetSiteOrder(_orderNumber);
            if (siteOrder == null)
            {
                memoEdit1.Text = "Order not in CSC?";
            }
            else
            {
                ckCscFiscalDocGenerated.Checked = siteOrder.FiscalDocumentGenerated;
                // A blank or whitespace-only URL counts as no receipt, and no link is shown.
                ckHasReceit.Checked = !String.IsNullOrWhiteSpace(siteOrder.ReceiptUrl);
                if (ckHasReceit.Checked)
                {
                    // This markup makes the label show the URL as its own link text, and a click
                    // on it raises HyperlinkClick with that URL as the link.
                    hyperlinkLabelControl1.Text = $"<href={siteOrder.ReceiptUrl}>{siteOrder.ReceiptUrl}</href>";
                }

            }
        }

        private async void sbProcessOrder_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled while the job runs, so it can't be started twice or the
            // dialog closed mid-job. Only Done is re-enabled afterwards, so each opening of the
            // dialog reprocesses at most once.
            sbDone.Enabled = false;
            sbProcessOrder.Enabled = false;
            progressPanel1.Visible = true;

            try
            {
                // True selects the full single-order download, not the receipt resend.
                await Process(true);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error");
            }
            finally
            {
                sbDone.Enabled = true;
                progressPanel1.Visible = false;
            }
        }

        /// <summary>
        /// Both branches overwrite the memo with the result, so earlier lookup messages are
        /// replaced. Exceptions are passed up to the caller, which for the button is its catch
        /// block.
        /// </summary>
        public async Task Process(bool reprocess)
        {
            if (reprocess)
            {
                // Mode and OrderNumber are set on the service instance itself, so they must be set
                // before each run.
                _service.Mode = CharmSysCloudExtSiteSalesDownloadService.DownloadMode.Single;
                _service.OrderNumber = _orderNumber;
                var job = await _service.RunDownloadSalesJob();
                // Shows one line per job detail message; an empty job leaves the memo blank.
                memoEdit1.Text = String.Join(System.Environment.NewLine, job.Details.Select(jd => jd.Message));
            }
            else
            {
                // This branch uses the same single-order settings but only resends the receipt
                // instead of downloading the sale.
                _service.Mode = CharmSysCloudExtSiteSalesDownloadService.DownloadMode.Single;
                _service.OrderNumber = _orderNumber;
                var success = await _service.ResendReceipt();
                // The boolean returned by the service is shown as either Success or FAILED.
                memoEdit1.Text = $"Resend receipt {(success ? "Success" : "FAILED")}";
            }
        }

        /// <summary>
        /// Done is disabled while a job runs, so the dialog can close only before a run starts or
        /// after it ends.
        /// </summary>
        private void sbDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void hyperlinkLabelControl1_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            Uri link;
            // Only absolute http or https links are opened. Process.Start would otherwise launch
            // local files or other URI schemes.
            if (Uri.TryCreate(e.Link, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires Load, both button clicks and the link click.
        /// The order-number box, memo and both check boxes are read-only, so they can only show
        /// results.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprocessCscSiteOrder));
            this.label1 = new System.Windows.Forms.Label();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.sbProcessOrder = new DevExpress.XtraEditors.SimpleButton();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.sbDone = new DevExpress.XtraEditors.SimpleButton();
            this.ckCscFiscalDocGenerated = new DevExpress.XtraEditors.CheckEdit();
            this.ckHasReceit = new DevExpress.XtraEditors.CheckEdit();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCscFiscalDocGenerated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHasReceit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Site Order Number:";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(134, 6);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(138, 20);
            this.textEdit1.TabIndex = 1;
            // 
            // sbProcessOrder
            // 
            this.sbProcessOrder.Location = new System.Drawing.Point(499, 4);
            this.sbProcessOrder.Name = "sbProcessOrder";
            this.sbProcessOrder.Size = new System.Drawing.Size(107, 23);
            this.sbProcessOrder.TabIndex = 2;
            this.sbProcessOrder.Text = "Reprocess Order";
            this.sbProcessOrder.Click += new System.EventHandler(this.sbProcessOrder_Click);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Description = "Processing Order";
            this.progressPanel1.Location = new System.Drawing.Point(206, 223);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(232, 65);
            this.progressPanel1.TabIndex = 3;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(15, 109);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(591, 291);
            this.memoEdit1.TabIndex = 4;
            // 
            // sbDone
            // 
            this.sbDone.Location = new System.Drawing.Point(499, 415);
            this.sbDone.Name = "sbDone";
            this.sbDone.Size = new System.Drawing.Size(107, 23);
            this.sbDone.TabIndex = 5;
            this.sbDone.Text = "Done";
            this.sbDone.Click += new System.EventHandler(this.sbDone_Click);
            // 
            // ckCscFiscalDocGenerated
            // 
            this.ckCscFiscalDocGenerated.Location = new System.Drawing.Point(15, 38);
            this.ckCscFiscalDocGenerated.Name = "ckCscFiscalDocGenerated";
            this.ckCscFiscalDocGenerated.Properties.Caption = "CSC Has Fiscal Doc Generated";
            this.ckCscFiscalDocGenerated.Properties.ReadOnly = true;
            this.ckCscFiscalDocGenerated.Size = new System.Drawing.Size(187, 20);
            this.ckCscFiscalDocGenerated.TabIndex = 6;
            // 
            // ckHasReceit
            // 
            this.ckHasReceit.Location = new System.Drawing.Point(15, 64);
            this.ckHasReceit.Name = "ckHasReceit";
            this.ckHasReceit.Properties.Caption = "CSC Has Fiscal Doc Recipt";
            this.ckHasReceit.Properties.ReadOnly = true;
            this.ckHasReceit.Size = new System.Drawing.Size(187, 20);
            this.ckHasReceit.TabIndex = 7;
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(274, 65);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(109, 13);
            this.hyperlinkLabelControl1.TabIndex = 8;
            this.hyperlinkLabelControl1.Text = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControl1_HyperlinkClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(186, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Receipt Link:";
            // 
            // ReprocessCscSiteOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 450);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.hyperlinkLabelControl1);
            this.Controls.Add(this.ckHasReceit);
            this.Controls.Add(this.ckCscFiscalDocGenerated);
            this.Controls.Add(this.sbDone);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.sbProcessOrder);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.memoEdit1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ReprocessCscSiteOrder.IconOptions.Icon")));
            this.Name = "ReprocessCscSiteOrder";
            this.Text = "Reprocess csc-extsite order";
            this.Load += new System.EventHandler(this.ReprocessCscSiteOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckCscFiscalDocGenerated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckHasReceit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
