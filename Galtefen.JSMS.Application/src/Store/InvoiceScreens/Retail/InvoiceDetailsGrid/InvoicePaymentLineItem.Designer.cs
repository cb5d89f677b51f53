namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    partial class InvoicePaymentLineItem
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblItemNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblItemDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblItemTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.sbProcess = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labels: placed under the grid's header columns by alignLabels
            // 
            this.lblItemNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemNumber.AutoEllipsis = true;
            this.lblItemNumber.Location = new System.Drawing.Point(8, 14);
            this.lblItemNumber.Size = new System.Drawing.Size(110, 20);
            this.lblItemNumber.Name = "lblItemNumber";
            this.lblItemNumber.Click += new System.EventHandler(this.row_Click);
            this.lblItemDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemDescription.AutoEllipsis = true;
            this.lblItemDescription.Location = new System.Drawing.Point(124, 6);
            this.lblItemDescription.Size = new System.Drawing.Size(300, 20);
            this.lblItemDescription.Name = "lblItemDescription";
            this.lblItemDescription.Click += new System.EventHandler(this.row_Click);
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            this.lblInfo.Location = new System.Drawing.Point(124, 26);
            this.lblInfo.Size = new System.Drawing.Size(300, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Click += new System.EventHandler(this.row_Click);
            this.lblItemTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemTotal.Location = new System.Drawing.Point(592, 14);
            this.lblItemTotal.Size = new System.Drawing.Size(100, 20);
            this.lblItemTotal.Name = "lblItemTotal";
            this.lblItemTotal.Click += new System.EventHandler(this.row_Click);
            // 
            // sbProcess: shown while the row is selected and the payment is not posted
            // 
            this.sbProcess.Text = "Process";
            this.sbProcess.Location = new System.Drawing.Point(124, 66);
            this.sbProcess.Size = new System.Drawing.Size(100, 28);
            this.sbProcess.Name = "sbProcess";
            this.sbProcess.Click += new System.EventHandler(this.sbProcess_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.lblItemNumber, this.lblItemDescription, this.lblInfo, this.lblItemTotal })
                c.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Controls.Add(this.lblItemNumber);
            this.panelControl1.Controls.Add(this.lblItemDescription);
            this.panelControl1.Controls.Add(this.lblInfo);
            this.panelControl1.Controls.Add(this.lblItemTotal);
            this.panelControl1.Controls.Add(this.sbProcess);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Click += new System.EventHandler(this.row_Click);
            this.panelControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl1_Paint);
            // 
            // InvoicePaymentLineItem
            // 
            this.Controls.Add(this.panelControl1);
            this.Name = "InvoicePaymentLineItem";
            this.Size = new System.Drawing.Size(700, 48);
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblItemNumber;
        private DevExpress.XtraEditors.LabelControl lblItemDescription;
        private DevExpress.XtraEditors.LabelControl lblItemTotal;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.SimpleButton sbProcess;
    }
}
