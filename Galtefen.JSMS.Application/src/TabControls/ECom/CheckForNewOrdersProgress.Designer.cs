namespace Galtefen.JSMS.Application.TabControls.ECom;

partial class CheckForNewOrdersProgress
{
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    private DevExpress.XtraEditors.SimpleButton sbOK;
    private DevExpress.XtraEditors.LabelControl lblDone;
    private DevExpress.XtraEditors.LabelControl lblErrored;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckForNewOrdersProgress));
        this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
        this.sbOK = new DevExpress.XtraEditors.SimpleButton();
        this.lblDone = new DevExpress.XtraEditors.LabelControl();
        this.lblErrored = new DevExpress.XtraEditors.LabelControl();
        this.SuspendLayout();
        // 
        // progressPanel1
        // 
        this.progressPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.progressPanel1.Appearance.Options.UseBackColor = true;
        this.progressPanel1.Caption = "Checking For New ECom Orders";
        this.progressPanel1.Location = new System.Drawing.Point(78, 37);
        this.progressPanel1.Name = "progressPanel1";
        this.progressPanel1.Size = new System.Drawing.Size(728, 129);
        this.progressPanel1.TabIndex = 0;
        this.progressPanel1.Text = "progressPanel1";
        // 
        // sbOK
        // 
        this.sbOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.sbOK.Location = new System.Drawing.Point(723, 196);
        this.sbOK.Name = "sbOK";
        this.sbOK.Size = new System.Drawing.Size(150, 46);
        this.sbOK.TabIndex = 1;
        this.sbOK.Text = "OK";
        this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
        // 
        // lblDone
        // 
        this.lblDone.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        this.lblDone.Appearance.Options.UseFont = true;
        this.lblDone.Location = new System.Drawing.Point(155, 64);
        this.lblDone.Name = "lblDone";
        this.lblDone.Size = new System.Drawing.Size(467, 39);
        this.lblDone.TabIndex = 2;
        this.lblDone.Text = "0 New Orders Were Received";
        // 
        // lblErrored
        // 
        this.lblErrored.AllowHtmlString = true;
        this.lblErrored.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.lblErrored.Appearance.Options.UseTextOptions = true;
        this.lblErrored.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblErrored.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblErrored.Location = new System.Drawing.Point(44, 12);
        this.lblErrored.Name = "lblErrored";
        this.lblErrored.Size = new System.Drawing.Size(794, 140);
        this.lblErrored.TabIndex = 3;
        this.lblErrored.Text = "labelControl1";
        // 
        // CheckForNewOrdersProgress
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(885, 264);
        this.Controls.Add(this.lblErrored);
        this.Controls.Add(this.lblDone);
        this.Controls.Add(this.sbOK);
        this.Controls.Add(this.progressPanel1);
        this.IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("CheckForNewOrdersProgress.IconOptions.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CheckForNewOrdersProgress";
        this.Text = "Check For New Orders";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckForNewOrdersProgress_FormClosing);
        this.Load += new System.EventHandler(this.CheckForNewOrdersProgress_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
