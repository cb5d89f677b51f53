namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class TopCustomersReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTopCustomers;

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
            this.gridTopCustomers = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTopCustomers
            // 
            this.gridTopCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTopCustomers.Name = "gridTopCustomers";
            this.gridTopCustomers.title = "Top Customers";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridTopCustomers);
            this.groupControl1.Text = "Top Customers";
            // 
            // TopCustomersReportPanel
            // 
            this.Name = "TopCustomersReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
