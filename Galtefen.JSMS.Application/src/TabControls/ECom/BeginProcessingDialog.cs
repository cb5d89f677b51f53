/*
 * Asks the user to confirm that an e-commerce order should begin processing. On Yes, it updates
 * the order locally and then reports the change to the site API. ShowDialogForOrder must be the
 * entry point, because it stores the order that the Yes handler reads. The dialog returns OK only
 * when both steps finish without an exception; any error is shown in a message box and gives
 * Cancel.
 */
using System;
using System.Windows.Forms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application.TabControls.ECom
{
	public class BeginProcessingDialog : BaseForm
	{
		private EComOrder _order;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton sbNo;
		private DevExpress.XtraEditors.SimpleButton sbYes;
		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
		private DevExpress.XtraEditors.LabelControl lblBeginProcessing;

		public BeginProcessingDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the order before the modal loop starts, so the Yes handler has an order to act
		/// on; calling plain ShowDialog leaves _order null.
		/// </summary>
		public DialogResult ShowDialogForOrder(EComOrder order, IWin32Window owner)
		{
			_order = order;
			return ShowDialog(owner);
		}

		private void sbNo_Click(object sender, System.EventArgs e)
		{
			Close();
			DialogResult = DialogResult.Cancel;
		}

		private async void sbYes_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Swaps the question for the progress panel and disables both buttons, so neither
				// handler can run again while the request is in flight.
				progressPanel1.Visible = true;
				progressPanel1.BringToFront();
				lblBeginProcessing.Visible = false;
				sbNo.Enabled = false;
				sbYes.Enabled = false;

				// Runs before the post, so if BeginProcessing throws, the site API is never
				// called.
				_order.BeginProcessing();

				var client = ServiceLocator.Resolve<CharmSysCloudExtSiteApiClient>();
				await client.PostOrderBeginProcessing(new SiteEComOrderBeginProcessingDto
				{
					SiteEComOrderId = _order.SiteEComOrderId
				});

				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message);
				DialogResult = DialogResult.Cancel;
			}

			// Reached on both success and failure, so the form always closes once the attempt
			// ends.
			Close();
		}

		/// <summary>
		/// Resets visibility on each load, so the question shows and the progress panel stays
		/// hidden until Yes is pressed.
		/// </summary>
		private void BeginProcessingDialog_Load(object sender, System.EventArgs e)
		{
			lblBeginProcessing.Visible = true;
			progressPanel1.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeginProcessingDialog));
			this.sbNo = new DevExpress.XtraEditors.SimpleButton();
			this.sbYes = new DevExpress.XtraEditors.SimpleButton();
			this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			this.lblBeginProcessing = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// sbNo
			// 
			this.sbNo.Location = new System.Drawing.Point(158, 110);
			this.sbNo.Name = "sbNo";
			this.sbNo.Size = new System.Drawing.Size(150, 46);
			this.sbNo.TabIndex = 0;
			this.sbNo.Text = "No";
			this.sbNo.Click += new System.EventHandler(this.sbNo_Click);
			// 
			// sbYes
			// 
			this.sbYes.Location = new System.Drawing.Point(364, 110);
			this.sbYes.Name = "sbYes";
			this.sbYes.Size = new System.Drawing.Size(150, 46);
			this.sbYes.TabIndex = 0;
			this.sbYes.Text = "Yes";
			this.sbYes.Click += new System.EventHandler(this.sbYes_Click);
			// 
			// progressPanel1
			// 
			this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.Description = "Setting order as InProgress";
			this.progressPanel1.Location = new System.Drawing.Point(80, 24);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(503, 66);
			this.progressPanel1.TabIndex = 1;
			// 
			// lblBeginProcessing
			// 
			this.lblBeginProcessing.Location = new System.Drawing.Point(120, 40);
			this.lblBeginProcessing.Name = "lblBeginProcessing";
			this.lblBeginProcessing.Size = new System.Drawing.Size(411, 25);
			this.lblBeginProcessing.TabIndex = 2;
			this.lblBeginProcessing.Text = "Do you wish to begin processing this order?";
			// 
			// BeginProcessingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(683, 202);
			this.Controls.Add(this.progressPanel1);
			this.Controls.Add(this.sbYes);
			this.Controls.Add(this.sbNo);
			this.Controls.Add(this.lblBeginProcessing);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("BeginProcessingDialog.IconOptions.Icon")));
			this.Name = "BeginProcessingDialog";
			this.Text = "Begin Processing Order";
			this.Load += new System.EventHandler(this.BeginProcessingDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
