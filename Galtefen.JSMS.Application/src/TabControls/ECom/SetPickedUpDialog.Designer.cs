namespace Galtefen.JSMS.Application.TabControls.ECom
{
	partial class SetPickedUpDialog
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
		private DevExpress.XtraEditors.SimpleButton sbYes;
		private DevExpress.XtraEditors.SimpleButton sbNo;
		private DevExpress.XtraEditors.LabelControl lblReadyForPickup;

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
			this.progressPanel1.Description = "Setting order as Picked Up";
			this.progressPanel1.Location = new System.Drawing.Point(28, 15);
			this.progressPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(252, 34);
			this.progressPanel1.TabIndex = 9;
			// 
			// sbYes
			// 
			this.sbYes.Location = new System.Drawing.Point(181, 64);
			this.sbYes.Margin = new System.Windows.Forms.Padding(2);
			this.sbYes.Name = "sbYes";
			this.sbYes.Size = new System.Drawing.Size(75, 24);
			this.sbYes.TabIndex = 7;
			this.sbYes.Text = "Yes";
			this.sbYes.Click += new System.EventHandler(this.sbYes_Click);
			// 
			// sbNo
			// 
			this.sbNo.Location = new System.Drawing.Point(78, 64);
			this.sbNo.Margin = new System.Windows.Forms.Padding(2);
			this.sbNo.Name = "sbNo";
			this.sbNo.Size = new System.Drawing.Size(75, 24);
			this.sbNo.TabIndex = 8;
			this.sbNo.Text = "No";
			this.sbNo.Click += new System.EventHandler(this.sbNo_Click);
			// 
			// lblReadyForPickup
			// 
			this.lblReadyForPickup.Appearance.Options.UseTextOptions = true;
			this.lblReadyForPickup.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblReadyForPickup.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lblReadyForPickup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lblReadyForPickup.Location = new System.Drawing.Point(16, 8);
			this.lblReadyForPickup.Margin = new System.Windows.Forms.Padding(2);
			this.lblReadyForPickup.Name = "lblReadyForPickup";
			this.lblReadyForPickup.Size = new System.Drawing.Size(292, 41);
			this.lblReadyForPickup.TabIndex = 10;
			this.lblReadyForPickup.Text = "Do you wish to set this order picked up (this cannot be undone)?";
			// 
			// SetPickedUpDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(327, 120);
			this.Controls.Add(this.progressPanel1);
			this.Controls.Add(this.sbYes);
			this.Controls.Add(this.sbNo);
			this.Controls.Add(this.lblReadyForPickup);
			this.Name = "SetPickedUpDialog";
			this.Text = "ECom Order Picked Up";
			this.Load += new System.EventHandler(this.SetPickedUpDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
