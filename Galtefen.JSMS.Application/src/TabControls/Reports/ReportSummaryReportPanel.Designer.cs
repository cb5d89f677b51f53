namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class ReportSummaryReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridBackOrders;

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
            this.gridBackOrders = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridBackOrders
            // 
            this.gridBackOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBackOrders.Name = "gridBackOrders";
            this.gridBackOrders.title = global::Galtefen.JSMS.Application.Properties.Resources.BackOrderReportTitle;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridBackOrders);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.BackOrderReportTitle;
            // 
            // ReportSummaryReportPanel
            // 
            this.Name = "ReportSummaryReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
