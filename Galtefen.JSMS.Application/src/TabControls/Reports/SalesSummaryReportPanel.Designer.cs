namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class SalesSummaryReportPanel
    {
        private Galtefen.JSMS.Application.TabControls.SubControls.SalesByEmployeeGrid salesByEmployeeGrid1;
        private Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView paymentSummaryGridView1;
        private Galtefen.JSMS.Application.TabControls.SubControls.DepartmentTopSales departmentTopSales1;

        private void InitializeComponent()
        {
            this.salesByEmployeeGrid1 = new Galtefen.JSMS.Application.TabControls.SubControls.SalesByEmployeeGrid();
            this.paymentSummaryGridView1 = new Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView();
            this.departmentTopSales1 = new Galtefen.JSMS.Application.TabControls.SubControls.DepartmentTopSales();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // salesByEmployeeGrid1
            // 
            this.salesByEmployeeGrid1.Name = "salesByEmployeeGrid1";
            // 
            // paymentSummaryGridView1
            // 
            this.paymentSummaryGridView1.Name = "paymentSummaryGridView1";
            // 
            // departmentTopSales1
            // 
            this.departmentTopSales1.Name = "departmentTopSales1";
            // 
            // groupControl1
            // 
            this.groupControl1.Text = "";
            // 
            // SalesSummaryReportPanel
            // 
            this.Name = "SalesSummaryReportPanel";
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
