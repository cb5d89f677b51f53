namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class CustomerSummaryReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridNewCustomers;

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
            this.gridNewCustomers = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridNewCustomers
            // 
            this.gridNewCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridNewCustomers.Name = "gridNewCustomers";
            this.gridNewCustomers.title = "New Customers";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridNewCustomers);
            this.groupControl1.Text = "New Customers";
            // 
            // CustomerSummaryReportPanel
            // 
            this.Name = "CustomerSummaryReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
