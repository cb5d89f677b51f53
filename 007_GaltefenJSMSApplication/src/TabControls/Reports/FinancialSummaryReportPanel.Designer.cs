namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class FinancialSummaryReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView paymentSummaryGridView1;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridPaymentsByType;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridGiftCardActivity;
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
            this.paymentSummaryGridView1 = new Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView();
            this.gridPaymentsByType = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridGiftCardActivity = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.tlpReports = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // paymentSummaryGridView1
            // 
            this.paymentSummaryGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paymentSummaryGridView1.Name = "paymentSummaryGridView1";
            // 
            // gridPaymentsByType
            // 
            this.gridPaymentsByType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPaymentsByType.Name = "gridPaymentsByType";
            this.gridPaymentsByType.title = "Payments by Type";
            // 
            // gridGiftCardActivity
            // 
            this.gridGiftCardActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGiftCardActivity.Name = "gridGiftCardActivity";
            this.gridGiftCardActivity.title = "Gift Card Activity";
            // 
            // tlpReports
            // 
            this.tlpReports.ColumnCount = 1;
            this.tlpReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports.RowCount = 3;
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.Controls.Add(this.paymentSummaryGridView1, 0, 0);
            this.tlpReports.Controls.Add(this.gridPaymentsByType, 0, 1);
            this.tlpReports.Controls.Add(this.gridGiftCardActivity, 0, 2);
            this.tlpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReports.Name = "tlpReports";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tlpReports);
            this.groupControl1.Text = "";
            // 
            // FinancialSummaryReportPanel
            // 
            this.Name = "FinancialSummaryReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
