namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class SalesSummaryReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.SalesByEmployeeGrid salesByEmployeeGrid1;
        private Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView paymentSummaryGridView1;
        private Galtefen.JSMS.Application.TabControls.SubControls.DepartmentTopSales departmentTopSales1;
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
            this.salesByEmployeeGrid1 = new Galtefen.JSMS.Application.TabControls.SubControls.SalesByEmployeeGrid();
            this.paymentSummaryGridView1 = new Galtefen.JSMS.Application.TabControls.SubControls.PaymentSummaryGridView();
            this.departmentTopSales1 = new Galtefen.JSMS.Application.TabControls.SubControls.DepartmentTopSales();
            this.tlpReports = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // salesByEmployeeGrid1
            // 
            this.salesByEmployeeGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salesByEmployeeGrid1.Name = "salesByEmployeeGrid1";
            // 
            // paymentSummaryGridView1
            // 
            this.paymentSummaryGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paymentSummaryGridView1.Name = "paymentSummaryGridView1";
            // 
            // departmentTopSales1
            // 
            this.departmentTopSales1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.departmentTopSales1.Name = "departmentTopSales1";
            // 
            // tlpReports
            // 
            this.tlpReports.ColumnCount = 1;
            this.tlpReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports.RowCount = 3;
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.Controls.Add(this.salesByEmployeeGrid1, 0, 0);
            this.tlpReports.Controls.Add(this.paymentSummaryGridView1, 0, 1);
            this.tlpReports.Controls.Add(this.departmentTopSales1, 0, 2);
            this.tlpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReports.Name = "tlpReports";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tlpReports);
            this.groupControl1.Text = "";
            // 
            // SalesSummaryReportPanel
            // 
            this.Name = "SalesSummaryReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
