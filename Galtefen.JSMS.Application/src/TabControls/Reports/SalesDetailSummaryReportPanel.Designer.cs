namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class SalesDetailSummaryReportPanel
    {
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridKpi;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridKpiByEmployee;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridVoidOrParked;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridGreaterThan5K;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridOutOfTown;

        private void InitializeComponent()
        {
            this.gridKpi = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridKpiByEmployee = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridVoidOrParked = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridGreaterThan5K = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridOutOfTown = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridKpi
            // 
            this.gridKpi.Name = "gridKpi";
            this.gridKpi.title = "Sales KPI";
            // 
            // gridKpiByEmployee
            // 
            this.gridKpiByEmployee.Name = "gridKpiByEmployee";
            this.gridKpiByEmployee.title = "Sales KPI by Employee";
            // 
            // gridVoidOrParked
            // 
            this.gridVoidOrParked.Name = "gridVoidOrParked";
            this.gridVoidOrParked.title = "Void or Parked Invoices";
            // 
            // gridGreaterThan5K
            // 
            this.gridGreaterThan5K.Name = "gridGreaterThan5K";
            this.gridGreaterThan5K.title = "Invoices over 5,000";
            // 
            // gridOutOfTown
            // 
            this.gridOutOfTown.Name = "gridOutOfTown";
            this.gridOutOfTown.title = "Out of Town Sales";
            // 
            // groupControl1
            // 
            this.groupControl1.Text = "Sales KPI";
            // 
            // SalesDetailSummaryReportPanel
            // 
            this.Name = "SalesDetailSummaryReportPanel";
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
