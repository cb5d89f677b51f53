namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class DiscountedSalesReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.DiscountedSalesGridControl discountedSalesGridControl1;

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
            this.discountedSalesGridControl1 = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.DiscountedSalesGridControl();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // discountedSalesGridControl1
            // 
            this.discountedSalesGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.discountedSalesGridControl1.Name = "discountedSalesGridControl1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.discountedSalesGridControl1);
            this.groupControl1.Text = "";
            // 
            // DiscountedSalesReportPanel
            // 
            this.Name = "DiscountedSalesReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
