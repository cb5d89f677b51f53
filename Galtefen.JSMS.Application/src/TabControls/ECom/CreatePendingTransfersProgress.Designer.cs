namespace Galtefen.JSMS.Application.TabControls.ECom;

partial class CreatePendingTransfersProgress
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
        this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
        this.sbOK = new DevExpress.XtraEditors.SimpleButton();
        this.lblDone = new DevExpress.XtraEditors.LabelControl();
        this.lblErrored = new DevExpress.XtraEditors.LabelControl();
        this.SuspendLayout();
        this.progressPanel1.Caption = "Please Wait";
        this.progressPanel1.Description = "Creating pending transfers...";
        this.progressPanel1.Location = new System.Drawing.Point(12, 12);
        this.progressPanel1.Name = "progressPanel1";
        this.progressPanel1.Size = new System.Drawing.Size(320, 66);
        this.lblDone.Location = new System.Drawing.Point(12, 40);
        this.lblDone.Name = "lblDone";
        this.lblDone.Text = "Pending transfers created.";
        this.lblErrored.Location = new System.Drawing.Point(12, 40);
        this.lblErrored.Name = "lblErrored";
        this.sbOK.Location = new System.Drawing.Point(257, 90);
        this.sbOK.Name = "sbOK";
        this.sbOK.Size = new System.Drawing.Size(75, 23);
        this.sbOK.Text = "OK";
        this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
        this.ClientSize = new System.Drawing.Size(344, 125);
        this.ControlBox = false;
        this.Controls.Add(this.lblErrored);
        this.Controls.Add(this.lblDone);
        this.Controls.Add(this.sbOK);
        this.Controls.Add(this.progressPanel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "CreatePendingTransfersProgress";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Pending Transfers";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreatePendingTransfersProgress_FormClosing);
        this.Load += new System.EventHandler(this.CreatePendingTransfersProgress_Load);
        this.ResumeLayout(false);
    }
}
