namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    partial class ShopperTrak
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTraffic;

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
            this.gridTraffic = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTraffic
            // 
            this.gridTraffic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTraffic.Name = "gridTraffic";
            this.gridTraffic.title = "ShopperTrak Traffic";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridTraffic);
            this.groupControl1.Text = "ShopperTrak Traffic";
            // 
            // ShopperTrak
            // 
            this.Name = "ShopperTrak";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
