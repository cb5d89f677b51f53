/*
 * Lists the customers whose creation time falls in the chosen period; the grid's row source calls
 * newCustomers, which reads them through its own unit of work on each load.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Customer;
using DevExpress.Xpo;
using System.Collections;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The customers created in the period, with who created them (the 017 model's customers as
    /// NewCustomers rows; a creator that is no user is an online sale).
    /// </summary>
    public partial class CustomerSummaryReportPanel : DateRangeFilteredReportPanel
    {
        public CustomerSummaryReportPanel()
        {
            InitializeComponent();
            gridNewCustomers.rows = (from, to) => newCustomers(from, to);
        }

        public override void refresh()
        {
            // base.refresh runs first, then refreshControl hands was and the picker's period to
            // the grid.
            base.refresh();
            refreshControl(gridNewCustomers);
        }

        private IList newCustomers(DateTime from, DateTime to)
        {
            using (var uow = new UnitOfWork(was.dataLayer))
            {
                // Both bounds are inclusive. The query runs at the first ToList, and the
                // projection then runs in memory inside the open unit of work. A customer with no
                // creator gets creator id 0 and the name Online Sale, and the customer id is
                // turned into text.
                return new XPQuery<Business.Model.Customer>(uow)
                    .Where(c => c.createdTime >= from && c.createdTime <= to)
                    .ToList()
                    .Select(c => new NewCustomers
                    {
                        id = c.id.ToString(),
                        FullName = c.fullName,
                        email = c.email,
                        createdDate = c.createdTime,
                        createdby = c.createdBy == null ? 0 : c.createdBy.id,
                        name = c.createdBy == null ? "Online Sale" : c.createdBy.Name,
                        CustomerRiskLevel = c.CustomerRiskLevelAsInt
                    })
                    .ToList();
            }
        }
    }
}
