namespace Galtefen.JSMS.Application.TabControls.Reports.Employees
{
    partial class EmployeeInvoiceKpiDetailsPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridKpiEntries;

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
            this.gridKpiEntries = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridKpiEntries
            // 
            this.gridKpiEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKpiEntries.Name = "gridKpiEntries";
            this.gridKpiEntries.title = "Employee Invoice KPI Details";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridKpiEntries);
            this.groupControl1.Text = "Employee Invoice KPI Details";
            // 
            // EmployeeInvoiceKpiDetailsPanel
            // 
            this.Name = "EmployeeInvoiceKpiDetailsPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
