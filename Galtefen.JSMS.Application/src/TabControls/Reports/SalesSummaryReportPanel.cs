using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The sales summary of a period: sales by employee (profit columns only for users who may see
    /// them), payments by method and sales by department.
    /// </summary>
    public partial class SalesSummaryReportPanel : StackedReportPanel
    {
        public SalesSummaryReportPanel()
        {
            InitializeComponent();
            AddReports(salesByEmployeeGrid1, paymentSummaryGridView1, departmentTopSales1);
        }

        /// <summary>Hides the profit columns of the employee grid from users without the profit right.</summary>
        public void CheckSecurity()
        {
            salesByEmployeeGrid1.was = was;
            salesByEmployeeGrid1.CheckSecurity();
        }

        public override void initialize()
        {
            CheckSecurity();
            base.initialize();
        }
    }
}
