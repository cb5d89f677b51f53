namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class FinancialSummaryReportPanel
    {
        private Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView paymentSummaryGridView1;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridPaymentsByType;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridGiftCardActivity;

        private void InitializeComponent()
        {
            this.paymentSummaryGridView1 = new Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView();
            this.gridPaymentsByType = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridGiftCardActivity = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // paymentSummaryGridView1
            // 
            this.paymentSummaryGridView1.Name = "paymentSummaryGridView1";
            // 
            // gridPaymentsByType
            // 
            this.gridPaymentsByType.Name = "gridPaymentsByType";
            this.gridPaymentsByType.title = "Payments by Type";
            // 
            // gridGiftCardActivity
            // 
            this.gridGiftCardActivity.Name = "gridGiftCardActivity";
            this.gridGiftCardActivity.title = "Gift Card Activity";
            // 
            // groupControl1
            // 
            this.groupControl1.Text = "";
            // 
            // FinancialSummaryReportPanel
            // 
            this.Name = "FinancialSummaryReportPanel";
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
