/*
 * Replaces the body of spEmployeePerformanceReport, a per-user sales report over a fulfilled-date
 * range. Separate CTEs each total one measure keyed by user id: unsplit tickets credited to
 * soldBy, split sales and units credited to commission users, split tickets credited to the
 * invoice creator, negative-quantity lines as returns, clocked hours, commission totals, email
 * capture rates and invoices with no customer. The final select left-joins every CTE onto [User],
 * so a user absent from a CTE gets null in its columns, and it keeps a user with a value in any
 * CTE except commissions and anonInvoices.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_11
{
    /// <summary>
    /// This timestamp sorts before the ranking procedure change, so both report procedures are
    /// applied in timestamp order.
    /// </summary>
    [Migration(2023, 11, 10, 2, 0, 0)]
    public class UpdspEmployeePerformanceReport : Migration
    {

        public override void Up()
        {
            // ALTER needs spEmployeePerformanceReport to exist already; on a database without it
            // this statement fails. Split sales are weighted by each commission user's percentage,
            // so a 100 total at 0.4 counts 40 for that user. Clock entries over 20 hours are
            // dropped from hours, and open entries count up to the current time. The returnRate
            // adds 0.0001 to the divisor so a user with no sales does not divide by zero.
            Database.ExecuteNonQuery(@"
 alter proc spEmployeePerformanceReport (  
 @startDate date,  
 @endDate date,  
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
   * do split ticket count as createdBy, so the person who created the invoice gets the ticket assigned to them (as a split)  
   */  
   splittickets(uid,tickets) as (  
   select createdBy, count(*)   
   from viewRASInvoice i  
   join invoice ii on ii.id = i.id  
   where soldBy is null  
   and cast(ii.fulfilledDate as date) >= @startDate  
   and cast(ii.fulfilledDAte as date) <= @endDate  
   and ((@ignoreInvoiceTypeReturn = 0) or (ii.invoiceType <> 2))  
   group by createdBy  
   ),  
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
  group by idc.commissionUser),  
  /*  
   * email captures  
   */  
  emailCaptures(uid,caps,tickets,pct) as (  
   select (case when i.soldBy is not null then i.soldBy else i.createdBy end) as userId,   
   sum(case when customer.email is not null and len(customer.email) > 4 then 1 else 0 end) hasEmail,   
   count(*) tickets,   
   sum(case when customer.email is not null and len(customer.email) > 4 then 1.0 else 0 end) / count(*) as pct  
 from viewRASInvoice rasi  
 join invoice i on i.id = rasi.id  
 join customer customer on i.customer = customer.id  
 where  cast(i.fulfilledDate as date) >= @startDate  
  and cast(i.fulfilledDAte as date) <= @endDate  
 group by (case when i.soldBy is not null then i.soldBy else i.createdBy end)  
   
  
  ),  
 /*  
 * invoices with no customer   
 */  
 anonInvoices(uid,tickets) as (  
  select (case when i.soldBy is not null then i.soldBy else i.createdBy end) as userId, count(*)  
 from viewRASInvoice rasi  
 join invoice i on i.id = rasi.id  
 where customer is null and  
  cast(i.fulfilledDate as date) >= @startDate  
  and cast(i.fulfilledDAte as date) <= @endDate  
 group by (case when i.soldBy is not null then i.soldBy else i.createdBy end)  
 )  
  
     
  
  select u.id as userId, u.name, u.inActive, straight.totalSales regularSales, straight.tickets regularTickets, straight.units regularUnits ,  
  split.total as splitSales, split.tickets as splitTickets, split.units as splitUnits,  
  abs(returns.total) as returns,  
  cast(abs(isnull(returns.total,0.00001) / (isnull(straight.totalsales,0) + abs(isnull(returns.total,0)) + isnull(split.total,0) + .0001)) as decimal(14,4)) as returnRate,  
  cast(hours.total as decimal(14,4)) as hours,  
  commissions.total as commissionTotal,  
  emailCaptures.tickets as emailTickets,  
  emailCaptures.caps as emailCaptures,  
  emailCaptures.pct as emailCapturePct,  
  anonInvoices.tickets as anonInvoices,  
  isnull(splittickets.tickets,0) as createdSplitTickets  
  from [user] u  
  left outer join split on split.uid = u.id  
  left outer join straight on straight.uid = u.id  
  left outer join returns on returns.uid = u.id  
  left outer join hours on hours.uid = u.id  
  left outer join commissions on commissions.uid = u.id  
  left outer join emailCaptures on emailCaptures.uid = u.id  
  left outer join splittickets on splittickets.uid = u.id  
  left outer join anonInvoices on anonInvoices.uid = u.id  
  where split.total is not null or straight.totalSales is not null or returns.total is not null or hours.total is not null or splittickets.tickets is not null  
  or emailcaptures.tickets is not null  

");
        }
        /// <summary>
        /// Down does not restore the previous procedure body.
        /// </summary>
        public override void Down()
        {
        }
    }
}
