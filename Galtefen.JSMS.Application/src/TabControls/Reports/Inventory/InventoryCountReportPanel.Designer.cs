namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    partial class InventoryCountReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridLocationCounts;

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
            this.gridLocationCounts = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridLocationCounts
            // 
            this.gridLocationCounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLocationCounts.Name = "gridLocationCounts";
            this.gridLocationCounts.title = "Inventory Counts by Location";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridLocationCounts);
            this.groupControl1.Text = "Inventory Counts by Location";
            // 
            // InventoryCountReportPanel
            // 
            this.Name = "InventoryCountReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
