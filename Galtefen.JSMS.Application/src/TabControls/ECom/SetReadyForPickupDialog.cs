/*
 * A modal confirmation dialog that marks one e-commerce order ready for pickup and reports the
 * picking outcome to the web shop. Callers open it through ShowDialogForOrder, which stores the
 * order in _order before showing the form. Yes swaps the question for a progress panel, updates
 * the order, builds a per-line picking summary, posts it asynchronously, and closes with OK, or
 * with Cancel after any exception. No closes with Cancel.
 */
namespace Galtefen.JSMS.Application.TabControls.ECom
{
    using DevExpress.XtraEditors;
    using Galtefen.JSMS.Application.Controls.BaseForms;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
    using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
    using Galtefen.JSMS.Business.Model.ECom;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public class SetReadyForPickupDialog : BaseForm
    {
        /// <summary>
        /// Set only by ShowDialogForOrder. If the form is shown some other way, this stays null,
        /// and the exception raised on Yes is caught like any other failure.
        /// </summary>
        private EComOrder _order;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private SimpleButton sbYes;
        private SimpleButton sbNo;
        private DevExpress.XtraEditors.LabelControl lblReadyForPickup;

        public SetReadyForPickupDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Yes handler reads this order.
        /// </summary>
        public DialogResult ShowDialogForOrder(EComOrder order, IWin32Window owner)
        {
            _order = order;

            return this.ShowDialog(owner);
        }

        private void sbNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Being async void, the handler returns to the message loop at the await, so the progress
        /// panel stays drawn while the post runs. Exceptions thrown before or after the await land
        /// in the same catch.
        /// </summary>
        private async void sbYes_Click(object sender, EventArgs e)
        {
            try
            {                
                progressPanel1.Visible = true;
                progressPanel1.BringToFront();
                lblReadyForPickup.Visible = false;
                // Both buttons stay disabled until the dialog closes, so the order cannot be
                // posted twice.
                sbNo.Enabled = false;
                sbYes.Enabled = false;

                // This runs before the web shop is posted to. A failed post shows the message and
                // returns Cancel without undoing it.
                _order.SetReadyForPickup();
                // The API client is resolved from the service locator on each click rather than
                // kept by the dialog.
                var api = ServiceLocator.Resolve<CharmSysCloudExtSiteApiClient>();

                // Fulfilment rows are summed per site order line, so rows of 2 and 1 send
                // QtyOrdered 3. The query is deferred and re-runs on each enumeration.
                var site = new SiteEComOrderPickingCompleted
                {
                    SiteEComOrderId = _order.SiteEComOrderId,
                    PickingDetails = _order.FulfillmentDetails.GroupBy(od => od.EComOrderDetail.SiteOrderDetailMasterId).Select(g => new SiteEComOrderPickingCompletedDetail
                    {
                        SiteEComOrderDetailId = g.Key,
                        QtyOrdered = g.Sum(x => x.Qty),
                        QtyPicked = g.Sum(x => x.EComQtyPicked)
                    })
                };

                // AllPicked is tested first, so an empty list or a line with 0 ordered and 0
                // picked counts as complete. NonPicked needs every line at 0 picked. For example,
                // lines of 3/3 and 2/0 give SomePicked.
                if (site.PickingDetails.All(pd => pd.QtyOrdered == pd.QtyPicked)) // Flawless Victory
                    site.Result = SiteEComOrderPickingResult.AllPicked;
                else if (site.PickingDetails.All(pd => pd.QtyPicked == 0))
                    site.Result = SiteEComOrderPickingResult.NonPicked;
                else
                    site.Result = SiteEComOrderPickingResult.SomePicked;

                await api.PostOrderPickingCompleted(site);

                // OK is set only once the post has completed without throwing.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
                this.DialogResult = DialogResult.Cancel;
            }

            // Close runs after both the success and the failure branch, so the caller receives the
            // result set above.
            this.Close();
        }

        private void SetReadyForPickupDialog_Load(object sender, EventArgs e)
        {
            // The designer leaves the progress panel visible over the label's area, so Load hides
            // it and the dialog opens showing only the question.
            progressPanel1.Hide();
            lblReadyForPickup.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The progress panel and the label share the top strip of the form. The Load and Yes
        /// handlers toggle their visibility so that only one of them shows at a time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetReadyForPickupDialog));
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.sbYes = new DevExpress.XtraEditors.SimpleButton();
            this.sbNo = new DevExpress.XtraEditors.SimpleButton();
            this.lblReadyForPickup = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Description = "Setting order as Ready For Pickup";
            this.progressPanel1.Location = new System.Drawing.Point(23, 7);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(252, 34);
            this.progressPanel1.TabIndex = 5;
            // 
            // sbYes
            // 
            this.sbYes.Location = new System.Drawing.Point(176, 56);
            this.sbYes.Margin = new System.Windows.Forms.Padding(2);
            this.sbYes.Name = "sbYes";
            this.sbYes.Size = new System.Drawing.Size(75, 24);
            this.sbYes.TabIndex = 3;
            this.sbYes.Text = "Yes";
            this.sbYes.Click += new System.EventHandler(this.sbYes_Click);
            // 
            // sbNo
            // 
            this.sbNo.Location = new System.Drawing.Point(73, 56);
            this.sbNo.Margin = new System.Windows.Forms.Padding(2);
            this.sbNo.Name = "sbNo";
            this.sbNo.Size = new System.Drawing.Size(75, 24);
            this.sbNo.TabIndex = 4;
            this.sbNo.Text = "No";
            this.sbNo.Click += new System.EventHandler(this.sbNo_Click);
            // 
            // lblReadyForPickup
            // 
            this.lblReadyForPickup.Appearance.Options.UseTextOptions = true;
            this.lblReadyForPickup.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblReadyForPickup.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblReadyForPickup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReadyForPickup.Location = new System.Drawing.Point(11, 0);
            this.lblReadyForPickup.Margin = new System.Windows.Forms.Padding(2);
            this.lblReadyForPickup.Name = "lblReadyForPickup";
            this.lblReadyForPickup.Size = new System.Drawing.Size(292, 41);
            this.lblReadyForPickup.TabIndex = 6;
            this.lblReadyForPickup.Text = "Do you wish to set this order as ready for pickup (this cannot be undone)?";
            // 
            // SetReadyForPickupDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 108);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.sbYes);
            this.Controls.Add(this.sbNo);
            this.Controls.Add(this.lblReadyForPickup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SetReadyForPickupDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetReadyForPickupDialog";
            this.Text = "Ready For Pickup";
            this.Load += new System.EventHandler(this.SetReadyForPickupDialog_Load);
            this.ResumeLayout(false);

        }
    }
}
