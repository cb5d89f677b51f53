namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class CustomerVendorReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridCustomerVendor;
        private DevExpress.XtraEditors.PanelControl pnlFilters;
        private DevExpress.XtraEditors.LabelControl lblVendor;
        private DevExpress.XtraEditors.LookUpEdit lkVendor;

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
            this.gridCustomerVendor = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.pnlFilters = new DevExpress.XtraEditors.PanelControl();
            this.lblVendor = new DevExpress.XtraEditors.LabelControl();
            this.lkVendor = new DevExpress.XtraEditors.LookUpEdit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCustomerVendor
            // 
            this.gridCustomerVendor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCustomerVendor.Name = "gridCustomerVendor";
            this.gridCustomerVendor.title = "Customer Sales by Vendor";
            // 
            // pnlFilters
            // 
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Height = 36;
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Controls.Add(this.lblVendor);
            this.pnlFilters.Controls.Add(this.lkVendor);
            // 
            // lblVendor
            // 
            this.lblVendor.Location = new System.Drawing.Point(8, 8);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(50, 20);
            this.lblVendor.Text = "Vendor:";
            // 
            // lkVendor
            // 
            this.lkVendor.Location = new System.Drawing.Point(66, 8);
            this.lkVendor.Name = "lkVendor";
            this.lkVendor.Size = new System.Drawing.Size(250, 20);
            this.lkVendor.Properties.NullText = "";
            this.lkVendor.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridCustomerVendor);
            this.groupControl1.Controls.Add(this.pnlFilters);
            this.groupControl1.Text = "Customer Sales by Vendor";
            // 
            // CustomerVendorReportPanel
            // 
            this.Name = "CustomerVendorReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
