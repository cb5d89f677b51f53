/*
 * Lists the period's top customers in one grid. The rows come from the spGetTopCustomers stored
 * procedure through a unit of work that is opened and disposed on each load, and the row for sales
 * without a customer is renamed for display.
 */
using System;
using System.Linq;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Application.TabControls.SubControls.Reports;
using Galtefen.JSMS.Business.DataAccess.Reports.Customer;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Collections;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// The best customers of the period (the spGetTopCustomers procedure as TopCustomers rows; sales
    /// with no customer show as [No Customer]).
    /// </summary>
    public partial class TopCustomersReportPanel : DateRangeFilteredReportPanel
    {
        public TopCustomersReportPanel()
        {
            InitializeComponent();
            gridTopCustomers.rows = (from, to) => topCustomers(from, to);
        }

        public override void refresh()
        {
            base.refresh();
            refreshControl(gridTopCustomers);
        }

        private IList topCustomers(DateTime from, DateTime to)
        {
            using (var uow = new UnitOfWork(was.dataLayer))
            {
                // Only the dates are passed, so times are dropped: a range ending at 14:30 on a
                // day goes in as that day's midnight.
                var customers = uow.GetObjectsFromSproc<TopCustomers>("spGetTopCustomers", new OperandValue[] { from.Date, to.Date }).ToList();
                // Only the first row with CustomerId 0 gets the label; with none, the list is
                // returned as read.
                var noCustomer = customers.FirstOrDefault(c => c.CustomerId == 0);
                if (noCustomer != null) noCustomer.FullName = "[No Customer]";
                return customers;
            }
        }
    }
}
