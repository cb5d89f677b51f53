namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class CustomerSalesAmountReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridCustomerSales;
        private DevExpress.XtraEditors.PanelControl pnlFilters;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.SpinEdit seAmount;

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
            this.gridCustomerSales = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.pnlFilters = new DevExpress.XtraEditors.PanelControl();
            this.lblAmount = new DevExpress.XtraEditors.LabelControl();
            this.seAmount = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCustomerSales
            // 
            this.gridCustomerSales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCustomerSales.Name = "gridCustomerSales";
            this.gridCustomerSales.title = "Customer Sales by Amount";
            // 
            // pnlFilters
            // 
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Height = 36;
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Controls.Add(this.lblAmount);
            this.pnlFilters.Controls.Add(this.seAmount);
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(8, 8);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(40, 20);
            this.lblAmount.Text = "Over:";
            // 
            // seAmount
            // 
            this.seAmount.Location = new System.Drawing.Point(56, 8);
            this.seAmount.Name = "seAmount";
            this.seAmount.Size = new System.Drawing.Size(120, 20);
            this.seAmount.EditValue = 0m;
            this.seAmount.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridCustomerSales);
            this.groupControl1.Controls.Add(this.pnlFilters);
            this.groupControl1.Text = "Customer Sales by Amount";
            // 
            // CustomerSalesAmountReportPanel
            // 
            this.Name = "CustomerSalesAmountReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
