using System.Drawing;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates;

partial class ReceiptPrinterTestingPropertyPage
{
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LookUpEdit lePrinters;
    private DevExpress.XtraEditors.SimpleButton sbVoucherReceipt;
    private DevExpress.XtraEditors.SimpleButton sbGift;
    private DevExpress.XtraEditors.SimpleButton sbRegular;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.lePrinters = new DevExpress.XtraEditors.LookUpEdit();
        this.sbRegular = new DevExpress.XtraEditors.SimpleButton();
        this.sbGift = new DevExpress.XtraEditors.SimpleButton();
        this.sbVoucherReceipt = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lePrinters.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // groupControl1
        // 
        this.groupControl1.Controls.Add(this.sbVoucherReceipt);
        this.groupControl1.Controls.Add(this.sbGift);
        this.groupControl1.Controls.Add(this.sbRegular);
        this.groupControl1.Controls.Add(this.labelControl1);
        this.groupControl1.Controls.Add(this.lePrinters);
        this.groupControl1.Location = new System.Drawing.Point(17, 26);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Size = new System.Drawing.Size(341, 191);
        this.groupControl1.TabIndex = 11;
        this.groupControl1.Text = "Test Printer";
        // 
        // labelControl1
        // 
        this.labelControl1.Location = new System.Drawing.Point(20, 35);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(71, 13);
        this.labelControl1.TabIndex = 10;
        this.labelControl1.Text = "Printer To Test";
        // 
        // lePrinters
        // 
        this.lePrinters.Location = new System.Drawing.Point(20, 54);
        this.lePrinters.Name = "lePrinters";
        this.lePrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lePrinters.Size = new System.Drawing.Size(247, 20);
        this.lePrinters.TabIndex = 8;
        // 
        // sbRegular
        // 
        this.sbRegular.Location = new System.Drawing.Point(19, 101);
        this.sbRegular.Name = "sbRegular";
        this.sbRegular.Size = new System.Drawing.Size(132, 23);
        this.sbRegular.TabIndex = 11;
        this.sbRegular.Text = "Print - Regular Receipt";
        this.sbRegular.Click += new System.EventHandler(this.sbRegular_Click);
        // 
        // sbGift
        // 
        this.sbGift.Location = new System.Drawing.Point(20, 159);
        this.sbGift.Name = "sbGift";
        this.sbGift.Size = new System.Drawing.Size(131, 23);
        this.sbGift.TabIndex = 11;
        this.sbGift.Text = "Print - Gift Receipt";
        this.sbGift.Click += new System.EventHandler(this.sbGift_Click);
        // 
        // sbVoucherReceipt
        // 
        this.sbVoucherReceipt.Location = new System.Drawing.Point(20, 130);
        this.sbVoucherReceipt.Name = "sbVoucherReceipt";
        this.sbVoucherReceipt.Size = new System.Drawing.Size(131, 23);
        this.sbVoucherReceipt.TabIndex = 11;
        this.sbVoucherReceipt.Text = "Print - Voucher Receipt";
        this.sbVoucherReceipt.Click += new System.EventHandler(this.sbVoucherReceipt_Click);
        // 
        // ReceiptPrinterTestingPropertyPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupControl1);
        this.Name = "ReceiptPrinterTestingPropertyPage";
        this.Load += new System.EventHandler(this.ReceiptPrinterTestingPropertyPage_Load);
        this.Controls.SetChildIndex(this.groupControl1, 0);
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        this.groupControl1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lePrinters.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
