namespace Galtefen.JSMS.Application.TabControls.Reports.Panels
{
    partial class ComplainceReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridComplianceEvents;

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
            this.gridComplianceEvents = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridComplianceEvents
            // 
            this.gridComplianceEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridComplianceEvents.Name = "gridComplianceEvents";
            this.gridComplianceEvents.title = global::Galtefen.JSMS.Application.Properties.Resources.ComplianceReportTitle;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridComplianceEvents);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.ComplianceReportTitle;
            // 
            // ComplainceReportPanel
            // 
            this.Name = "ComplainceReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
