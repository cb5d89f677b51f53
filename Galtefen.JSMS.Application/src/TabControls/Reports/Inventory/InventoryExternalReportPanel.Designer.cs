namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    partial class InventoryExternalReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridExternalInventory;
        private DevExpress.XtraEditors.PanelControl pnlFilters;
        private DevExpress.XtraEditors.LabelControl lblExternalLocation;
        private DevExpress.XtraEditors.LookUpEdit lkExternalLocation;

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
            this.gridExternalInventory = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.pnlFilters = new DevExpress.XtraEditors.PanelControl();
            this.lblExternalLocation = new DevExpress.XtraEditors.LabelControl();
            this.lkExternalLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridExternalInventory
            // 
            this.gridExternalInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExternalInventory.Name = "gridExternalInventory";
            this.gridExternalInventory.title = "External Inventory";
            // 
            // pnlFilters
            // 
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Height = 36;
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Controls.Add(this.lblExternalLocation);
            this.pnlFilters.Controls.Add(this.lkExternalLocation);
            // 
            // lblExternalLocation
            // 
            this.lblExternalLocation.Location = new System.Drawing.Point(8, 8);
            this.lblExternalLocation.Name = "lblExternalLocation";
            this.lblExternalLocation.Size = new System.Drawing.Size(60, 20);
            this.lblExternalLocation.Text = "Location:";
            // 
            // lkExternalLocation
            // 
            this.lkExternalLocation.Location = new System.Drawing.Point(76, 8);
            this.lkExternalLocation.Name = "lkExternalLocation";
            this.lkExternalLocation.Size = new System.Drawing.Size(250, 20);
            this.lkExternalLocation.Properties.NullText = "";
            this.lkExternalLocation.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridExternalInventory);
            this.groupControl1.Controls.Add(this.pnlFilters);
            this.groupControl1.Text = "External Inventory";
            // 
            // InventoryExternalReportPanel
            // 
            this.Name = "InventoryExternalReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
