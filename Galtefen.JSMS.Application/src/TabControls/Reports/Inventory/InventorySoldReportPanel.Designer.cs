namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    partial class InventorySoldReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridInventorySold;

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
            this.gridInventorySold = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridInventorySold
            // 
            this.gridInventorySold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInventorySold.Name = "gridInventorySold";
            this.gridInventorySold.title = global::Galtefen.JSMS.Application.Properties.Resources.InventorySoldReportTitle;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridInventorySold);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.InventorySoldReportTitle;
            // 
            // InventorySoldReportPanel
            // 
            this.Name = "InventorySoldReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
