namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class SalesComparisionReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridSalesComparison;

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
            this.gridSalesComparison = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridSalesComparison
            // 
            this.gridSalesComparison.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSalesComparison.Name = "gridSalesComparison";
            this.gridSalesComparison.title = global::Galtefen.JSMS.Application.Properties.Resources.SalesComparisonReportExcelTitle;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridSalesComparison);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.SalesComparisonReportExcelTitle;
            // 
            // SalesComparisionReportPanel
            // 
            this.Name = "SalesComparisionReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
