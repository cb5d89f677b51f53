namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class SalesDetailSummaryReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridKpi;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridKpiByEmployee;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridVoidOrParked;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridGreaterThan5K;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridOutOfTown;
        private System.Windows.Forms.TableLayoutPanel tlpReports;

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
            this.gridKpi = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridKpiByEmployee = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridVoidOrParked = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridGreaterThan5K = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridOutOfTown = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.tlpReports = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridKpi
            // 
            this.gridKpi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKpi.Name = "gridKpi";
            this.gridKpi.title = "Sales KPI";
            // 
            // gridKpiByEmployee
            // 
            this.gridKpiByEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKpiByEmployee.Name = "gridKpiByEmployee";
            this.gridKpiByEmployee.title = "Sales KPI by Employee";
            // 
            // gridVoidOrParked
            // 
            this.gridVoidOrParked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVoidOrParked.Name = "gridVoidOrParked";
            this.gridVoidOrParked.title = "Void or Parked Invoices";
            // 
            // gridGreaterThan5K
            // 
            this.gridGreaterThan5K.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGreaterThan5K.Name = "gridGreaterThan5K";
            this.gridGreaterThan5K.title = "Invoices over 5,000";
            // 
            // gridOutOfTown
            // 
            this.gridOutOfTown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOutOfTown.Name = "gridOutOfTown";
            this.gridOutOfTown.title = "Out of Town Sales";
            // 
            // tlpReports
            // 
            this.tlpReports.ColumnCount = 1;
            this.tlpReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports.RowCount = 5;
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0F));
            this.tlpReports.Controls.Add(this.gridKpi, 0, 0);
            this.tlpReports.Controls.Add(this.gridKpiByEmployee, 0, 1);
            this.tlpReports.Controls.Add(this.gridVoidOrParked, 0, 2);
            this.tlpReports.Controls.Add(this.gridGreaterThan5K, 0, 3);
            this.tlpReports.Controls.Add(this.gridOutOfTown, 0, 4);
            this.tlpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReports.Name = "tlpReports";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tlpReports);
            this.groupControl1.Text = "Sales KPI";
            // 
            // SalesDetailSummaryReportPanel
            // 
            this.Name = "SalesDetailSummaryReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
