namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class EmployeeTimeSheetReportPanel
    {
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTotalHours;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTimeSheetEntries;

        private void InitializeComponent()
        {
            this.gridTotalHours = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridTimeSheetEntries = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTotalHours
            // 
            this.gridTotalHours.Name = "gridTotalHours";
            this.gridTotalHours.title = global::Galtefen.JSMS.Application.Properties.Resources.EmployeeTotalHoursTitle;
            // 
            // gridTimeSheetEntries
            // 
            this.gridTimeSheetEntries.Name = "gridTimeSheetEntries";
            this.gridTimeSheetEntries.title = global::Galtefen.JSMS.Application.Properties.Resources.EmployeeTimeSheetEntriesReportTitle;
            // 
            // groupControl1
            // 
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.EmployeeTotalHoursTitle;
            // 
            // EmployeeTimeSheetReportPanel
            // 
            this.Name = "EmployeeTimeSheetReportPanel";
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
