namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class EmployeeTimeSheetReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTotalHours;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTimeSheetEntries;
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
            this.gridTotalHours = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridTimeSheetEntries = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.tlpReports = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTotalHours
            // 
            this.gridTotalHours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTotalHours.Name = "gridTotalHours";
            this.gridTotalHours.title = global::Galtefen.JSMS.Application.Properties.Resources.EmployeeTotalHoursTitle;
            // 
            // gridTimeSheetEntries
            // 
            this.gridTimeSheetEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTimeSheetEntries.Name = "gridTimeSheetEntries";
            this.gridTimeSheetEntries.title = global::Galtefen.JSMS.Application.Properties.Resources.EmployeeTimeSheetEntriesReportTitle;
            // 
            // tlpReports
            // 
            this.tlpReports.ColumnCount = 1;
            this.tlpReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports.RowCount = 2;
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            this.tlpReports.Controls.Add(this.gridTotalHours, 0, 0);
            this.tlpReports.Controls.Add(this.gridTimeSheetEntries, 0, 1);
            this.tlpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReports.Name = "tlpReports";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tlpReports);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.EmployeeTotalHoursTitle;
            // 
            // EmployeeTimeSheetReportPanel
            // 
            this.Name = "EmployeeTimeSheetReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
