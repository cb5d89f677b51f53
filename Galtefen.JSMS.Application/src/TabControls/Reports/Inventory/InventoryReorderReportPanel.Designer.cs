namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    partial class InventoryReorderReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.InventoryOrderReportGrid inventoryOrderReportGrid1;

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
            this.inventoryOrderReportGrid1 = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.InventoryOrderReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inventoryOrderReportGrid1
            // 
            this.inventoryOrderReportGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryOrderReportGrid1.Name = "inventoryOrderReportGrid1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.inventoryOrderReportGrid1);
            this.groupControl1.Text = "";
            // 
            // InventoryReorderReportPanel
            // 
            this.Name = "InventoryReorderReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
