namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    partial class InventoryBreackDownReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.InventoryBreackDownGrid inventoryBreackDownGrid1;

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
            this.inventoryBreackDownGrid1 = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.InventoryBreackDownGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inventoryBreackDownGrid1
            // 
            this.inventoryBreackDownGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inventoryBreackDownGrid1.Name = "inventoryBreackDownGrid1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.inventoryBreackDownGrid1);
            this.groupControl1.Text = "";
            // 
            // InventoryBreackDownReportPanel
            // 
            this.Name = "InventoryBreackDownReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
