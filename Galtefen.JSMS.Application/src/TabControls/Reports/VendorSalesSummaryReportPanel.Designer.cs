namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class VendorSalesSummaryReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.SalesByVendorGrid salesByVendorGrid1;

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
            this.salesByVendorGrid1 = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.SalesByVendorGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // salesByVendorGrid1
            // 
            this.salesByVendorGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salesByVendorGrid1.Name = "salesByVendorGrid1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.salesByVendorGrid1);
            this.groupControl1.Text = "";
            // 
            // VendorSalesSummaryReportPanel
            // 
            this.Name = "VendorSalesSummaryReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
