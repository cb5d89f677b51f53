namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class EmployeeSalesComparisionReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridEmployeeComparison;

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
            this.gridEmployeeComparison = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEmployeeComparison
            // 
            this.gridEmployeeComparison.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmployeeComparison.Name = "gridEmployeeComparison";
            this.gridEmployeeComparison.title = "Employee Sales Comparison";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridEmployeeComparison);
            this.groupControl1.Text = "Employee Sales Comparison";
            // 
            // EmployeeSalesComparisionReportPanel
            // 
            this.Name = "EmployeeSalesComparisionReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
