namespace Galtefen.JSMS.Application.TabControls.ECom
{
	partial class PrintEComReceipt
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.CheckEdit ckPreview;
		private DevExpress.XtraEditors.SimpleButton sbPrintReceipt;
		private DevExpress.XtraEditors.LookUpEdit cbPrinters;
		private DevExpress.XtraEditors.LabelControl lblReceiptPrinter;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintEComReceipt));
			this.ckPreview = new DevExpress.XtraEditors.CheckEdit();
			this.sbPrintReceipt = new DevExpress.XtraEditors.SimpleButton();
			this.cbPrinters = new DevExpress.XtraEditors.LookUpEdit();
			this.lblReceiptPrinter = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ckPreview
			// 
			this.ckPreview.Location = new System.Drawing.Point(12, 57);
			this.ckPreview.Name = "ckPreview";
			this.ckPreview.Properties.Caption = "Preview before print";
			this.ckPreview.Size = new System.Drawing.Size(131, 20);
			this.ckPreview.TabIndex = 32;
			// 
			// sbPrintReceipt
			// 
			this.sbPrintReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.sbPrintReceipt.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.PrintReceipt_24;
			this.sbPrintReceipt.Location = new System.Drawing.Point(283, 90);
			this.sbPrintReceipt.Name = "sbPrintReceipt";
			this.sbPrintReceipt.Size = new System.Drawing.Size(131, 36);
			this.sbPrintReceipt.TabIndex = 30;
			this.sbPrintReceipt.Text = "Print Receipt";
			this.sbPrintReceipt.ToolTip = "Print Receipt";
			this.sbPrintReceipt.Click += new System.EventHandler(this.sbPrintReceipt_Click);
			// 
			// cbPrinters
			// 
			this.cbPrinters.Location = new System.Drawing.Point(12, 31);
			this.cbPrinters.Name = "cbPrinters";
			this.cbPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbPrinters.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PrinterName", "Name")});
			this.cbPrinters.Properties.DisplayMember = "PrinterName";
			this.cbPrinters.Properties.NullText = "";
			this.cbPrinters.Properties.PopupSizeable = false;
			this.cbPrinters.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
			this.cbPrinters.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.cbPrinters.Properties.ValueMember = "PrinterId";
			this.cbPrinters.Size = new System.Drawing.Size(243, 20);
			this.cbPrinters.TabIndex = 31;
			// 
			// lblReceiptPrinter
			// 
			this.lblReceiptPrinter.Location = new System.Drawing.Point(12, 12);
			this.lblReceiptPrinter.Name = "lblReceiptPrinter";
			this.lblReceiptPrinter.Size = new System.Drawing.Size(75, 13);
			this.lblReceiptPrinter.TabIndex = 33;
			this.lblReceiptPrinter.Text = "Receipt Printer:";
			// 
			// PrintEComReceipt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(426, 138);
			this.Controls.Add(this.lblReceiptPrinter);
			this.Controls.Add(this.ckPreview);
			this.Controls.Add(this.sbPrintReceipt);
			this.Controls.Add(this.cbPrinters);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PrintEComReceipt.IconOptions.Icon")));
			this.Name = "PrintEComReceipt";
			this.Text = "PrintEComReceipt";
			this.Load += new System.EventHandler(this.PrintEComReceipt_Load);
			((System.ComponentModel.ISupportInitialize)(this.ckPreview.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPrinters.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
