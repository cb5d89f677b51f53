namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class StorePerformancePanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridStorePerformance;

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
            this.gridStorePerformance = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridStorePerformance
            // 
            this.gridStorePerformance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStorePerformance.Name = "gridStorePerformance";
            this.gridStorePerformance.title = "Store Performance";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridStorePerformance);
            this.groupControl1.Text = "Store Performance";
            // 
            // StorePerformancePanel
            // 
            this.Name = "StorePerformancePanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
