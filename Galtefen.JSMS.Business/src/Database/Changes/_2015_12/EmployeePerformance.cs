/*
 * Replaces the stored procedure spEmployeePerformanceReport with one that gives per-user figures
 * for a date range. It reports sales, tickets and units from invoices a user sold outright, the
 * user's percentage share of invoices with no seller, the share of negative-quantity lines,
 * clocked hours and commission sales. Up runs two statements in order: a conditional drop, then
 * the create. The procedure reads viewRASInvoice and viewRASInvoiceDetail, which
 * RASChangesForShopperTrakReporting creates under a version that sorts earlier.
 */
using System.Linq;
using Migrator.Framework;
using DevExpress.Utils.Extensions;


namespace Galtefen.JSMS.Business.Database.Changes._2015_12
{
    /// <summary>
    /// The first five version parts are shared with EmployeePerformanceAddEmail, which extends them
    /// with a sixth part and recreates this same procedure.
    /// </summary>
    [Migration(2016,1,27,8,7)]
    public class EmployeePErformance : Migration
    {
        public override void Up() {
            // The IF EXISTS check lets the drop succeed when no procedure exists yet. In the body,
            // hours sums the minutes between start and end, using the current time for an entry
            // with no end, and skips any entry over 20 hours. In returnRate the .0001 keeps the
            // divisor above zero; with 900 regular sales, returns of -100 and no split sales it
            // gives 100 / 1000.0001, about 0.1000. A user is listed only when split, straight,
            // returns or hours has a row, so commissions alone don't bring a user in.
            Database.ExecuteNonQuery(@"
 

IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spEmployeePerformanceReport')
DROP PROCEDURE spEmployeePerformanceReport
");
            // The drop runs in a separate call first, because CREATE PROC must be the first
            // statement in its batch.
            Database.ExecuteNonQuery(@"
create proc spEmployeePerformanceReport (
	@startDate	date,
	@endDate	date,
	@ignoreInvoiceTypeReturn bit = 0
	)


 AS
/*
 * do just tickets that are not split
 */

 WITH straight(uid,uname,tickets,totalSales,units) AS (
 select u.id, u.Name, count(*) as tickets, sum(rinvoice.subTotal) totalSales, sum(units) as units 
 from invoice 
 join viewRASInvoice rinvoice on rinvoice.id = invoice.id
 join [user] u on u.id = invoice.soldBy
 where soldBy is not null
 and cast(invoice.fulfilledDate as date) >= @startDate
 and cast(invoice.fulfilledDAte as date) <= @endDate
   and ((@ignoreInvoiceTypeReturn = 0) or (invoice.invoiceType <> 2))
 group by u.id, u.name
 ),
 
 /*
  * do split tickets
  */
  split(uid,uname,tickets, total,units,profit) as (
  select u.id, u.Name,count(distinct invoice.id), sum(id.total * idc.percentage) as total, sum(id.qty * idc.percentage) as unit, sum(id.cost * id.qty * idc.percentage) as profit
  from   invoiceDetailCommission idc
  join   viewRASInvoiceDetail id on id.id = idc.invoiceDetailId
  join   [user] u on u.id = idc.commissionUser
  join    invoice on invoice.id = id.invoiceId
  join    viewRASInvoice on invoice.id = viewRASInvoice.id
  where invoice.soldBy is null
  and cast(invoice.fulfilledDate as date) >= @startDate
  and cast(invoice.fulfilledDAte as date) <= @endDate
  and ((@ignoreInvoiceTypeReturn = 0) or (invoice.invoiceType <> 2))
  group by u.id, u.name),
  /*
   * do returns
   */
   returns(uid,total) as (
   select u.id, sum(id.total * idc.percentage) as total
  from   invoiceDetailCommission idc
  join   viewRASInvoiceDetail id on id.id = idc.invoiceDetailId
  join   [user] u on u.id = idc.commissionUser
  join    invoice on invoice.id = id.invoiceId
  join    viewRASInvoice on invoice.id = viewRASInvoice.id
  where id.qty < 0
  and cast(invoice.fulfilledDate as date) >= @startDate
  and cast(invoice.fulfilledDAte as date) <= @endDate
  group by u.id, u.name),
  /*
   * hours
   */
   hours(uid,total) as (
    select ets.EmployeeId, sum(abs(datediff(n,isnull(ets.endTimeStamp,getdate()),ets.starttimestamp))/60.0)
 from clockentry ets
 where cast(ets.StartTimeStamp as date) >= @startDate
 and    cast(isnull(ets.EndTimeStamp,getdate()) as date) <= @endDate
 and abs(datediff(n,isnull(ets.endTimeStamp,getdate()),ets.starttimestamp))/60.0 <=20
 group by ets.EmployeeId ),
 /*
   * commission sales
   */
   commissions(uid,total) as (
    select idc.commissionUser, sum(id.total * idc.percentage) as total
  from   invoiceDetailCommission idc
  join   viewRASInvoiceDetail id on id.id = idc.invoiceDetailId
  join    invoice on invoice.id = id.invoiceId
  where  cast(invoice.fulfilledDate as date) >= @startDate
  and cast(invoice.fulfilledDAte as date) <= @endDate
  and invoice.state=30
  group by idc.commissionUser)
 

   

  select u.id as userId, u.name, straight.totalSales regularSales, straight.tickets regularTickets, straight.units regularUnits ,
		split.total as splitSales, split.tickets as splitTickets, split.units as splitUnits,
		abs(returns.total) as returns,
		cast(abs(isnull(returns.total,0.00001) / (isnull(straight.totalsales,0) + abs(isnull(returns.total,0)) + isnull(split.total,0) + .0001)) as decimal(14,4)) as returnRate,
		cast(hours.total as decimal(14,4)) as hours,
		commissions.total as commissionTotal
  from [user] u
  left outer join split on split.uid = u.id
  left outer join straight on straight.uid = u.id
  left outer join returns on returns.uid = u.id
  left outer join hours on hours.uid = u.id
  left outer join commissions on commissions.uid = u.id
  where split.total is not null or straight.totalSales is not null or returns.total is not null or hours.total is not null
  
");
        }

        /// <summary>
        /// Rollback leaves the procedure in place.
        /// </summary>
        public override void Down() {
        }
    }
}
