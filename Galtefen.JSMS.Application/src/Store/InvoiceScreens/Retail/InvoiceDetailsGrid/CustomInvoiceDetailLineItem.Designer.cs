namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    partial class CustomInvoiceDetailLineItem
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
            this.lblItemQuantity = new DevExpress.XtraEditors.LabelControl();
            this.lblItemPrice = new DevExpress.XtraEditors.LabelControl();
            this.lblItemTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblDiscountAmount = new DevExpress.XtraEditors.LabelControl();
            this.sbDetails = new DevExpress.XtraEditors.SimpleButton();
            this.sbRemove = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labels: one line, placed under the grid's header columns by alignLabels
            // 
            this.lblItemNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemNumber.AutoEllipsis = true;
            this.lblItemNumber.Location = new System.Drawing.Point(8, 14);
            this.lblItemNumber.Size = new System.Drawing.Size(110, 20);
            this.lblItemNumber.Name = "lblItemNumber";
            this.lblItemNumber.Click += new System.EventHandler(this.row_Click);
            this.lblItemDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemDescription.AutoEllipsis = true;
            this.lblItemDescription.Location = new System.Drawing.Point(124, 14);
            this.lblItemDescription.Size = new System.Drawing.Size(300, 20);
            this.lblItemDescription.Name = "lblItemDescription";
            this.lblItemDescription.Click += new System.EventHandler(this.row_Click);
            this.lblItemQuantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemQuantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemQuantity.Location = new System.Drawing.Point(430, 14);
            this.lblItemQuantity.Size = new System.Drawing.Size(60, 20);
            this.lblItemQuantity.Name = "lblItemQuantity";
            this.lblItemQuantity.Click += new System.EventHandler(this.row_Click);
            this.lblItemPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemPrice.Location = new System.Drawing.Point(496, 14);
            this.lblItemPrice.Size = new System.Drawing.Size(90, 20);
            this.lblItemPrice.Name = "lblItemPrice";
            this.lblItemPrice.Click += new System.EventHandler(this.row_Click);
            this.lblItemTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblItemTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblItemTotal.Location = new System.Drawing.Point(592, 14);
            this.lblItemTotal.Size = new System.Drawing.Size(100, 20);
            this.lblItemTotal.Name = "lblItemTotal";
            this.lblItemTotal.Click += new System.EventHandler(this.row_Click);
            this.lblDiscountAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDiscountAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDiscountAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDiscountAmount.Location = new System.Drawing.Point(592, 36);
            this.lblDiscountAmount.Size = new System.Drawing.Size(100, 20);
            this.lblDiscountAmount.Name = "lblDiscountAmount";
            // 
            // buttons: shown while the row is selected
            // 
            this.sbDetails.Text = "Details";
            this.sbDetails.Location = new System.Drawing.Point(124, 66);
            this.sbDetails.Size = new System.Drawing.Size(100, 28);
            this.sbDetails.Name = "sbDetails";
            this.sbDetails.Click += new System.EventHandler(this.sbDetails_Click);
            this.sbRemove.Text = "Remove";
            this.sbRemove.Location = new System.Drawing.Point(230, 66);
            this.sbRemove.Size = new System.Drawing.Size(100, 28);
            this.sbRemove.Name = "sbRemove";
            this.sbRemove.Click += new System.EventHandler(this.sbRemove_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.lblItemNumber, this.lblItemDescription, this.lblItemQuantity, this.lblItemPrice, this.lblItemTotal, this.lblDiscountAmount })
                c.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Controls.Add(this.lblItemNumber);
            this.panelControl1.Controls.Add(this.lblItemDescription);
            this.panelControl1.Controls.Add(this.lblItemQuantity);
            this.panelControl1.Controls.Add(this.lblItemPrice);
            this.panelControl1.Controls.Add(this.lblItemTotal);
            this.panelControl1.Controls.Add(this.lblDiscountAmount);
            this.panelControl1.Controls.Add(this.sbDetails);
            this.panelControl1.Controls.Add(this.sbRemove);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Click += new System.EventHandler(this.row_Click);
            this.panelControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl1_Paint);
            // 
            // CustomInvoiceDetailLineItem
            // 
            this.Controls.Add(this.panelControl1);
            this.Name = "CustomInvoiceDetailLineItem";
            this.Size = new System.Drawing.Size(700, 48);
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblItemNumber;
        private DevExpress.XtraEditors.LabelControl lblItemDescription;
        private DevExpress.XtraEditors.LabelControl lblItemQuantity;
        private DevExpress.XtraEditors.LabelControl lblItemPrice;
        private DevExpress.XtraEditors.LabelControl lblItemTotal;
        private DevExpress.XtraEditors.LabelControl lblDiscountAmount;
        private DevExpress.XtraEditors.SimpleButton sbDetails;
        private DevExpress.XtraEditors.SimpleButton sbRemove;
    }
}
