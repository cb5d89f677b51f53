namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    partial class InventoryMoveReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridInventoryMoves;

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
            this.gridInventoryMoves = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridInventoryMoves
            // 
            this.gridInventoryMoves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInventoryMoves.Name = "gridInventoryMoves";
            this.gridInventoryMoves.title = "Inventory Moves";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridInventoryMoves);
            this.groupControl1.Text = "Inventory Moves";
            // 
            // InventoryMoveReportPanel
            // 
            this.Name = "InventoryMoveReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
