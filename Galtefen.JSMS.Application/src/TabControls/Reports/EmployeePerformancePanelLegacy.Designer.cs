namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class EmployeePerformancePanelLegacy
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridEmployeePerformance;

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
            this.gridEmployeePerformance = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEmployeePerformance
            // 
            this.gridEmployeePerformance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmployeePerformance.Name = "gridEmployeePerformance";
            this.gridEmployeePerformance.title = global::Galtefen.JSMS.Application.Properties.Resources.EmployeePerformanceSummaryTitle;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridEmployeePerformance);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.EmployeePerformanceSummaryTitle;
            // 
            // EmployeePerformancePanelLegacy
            // 
            this.Name = "EmployeePerformancePanelLegacy";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
