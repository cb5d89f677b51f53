namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class SalesCreditCardProcessingSummaryReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridCardTransactions;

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
            this.gridCardTransactions = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCardTransactions
            // 
            this.gridCardTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCardTransactions.Name = "gridCardTransactions";
            this.gridCardTransactions.title = "Credit Card Processing Summary";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridCardTransactions);
            this.groupControl1.Text = "Credit Card Processing Summary";
            // 
            // SalesCreditCardProcessingSummaryReportPanel
            // 
            this.Name = "SalesCreditCardProcessingSummaryReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
