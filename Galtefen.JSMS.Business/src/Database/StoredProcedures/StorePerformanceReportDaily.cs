/*
 * A migration that installs the stored procedure spStorePerformanceReportDaily, dropping any
 * existing copy first. The procedure builds one row per day in the requested range. Each day row
 * is matched by calendar date to door traffic, to invoice counts and totals from viewRASInvoice,
 * to returns from viewRASInvoiceReturns, and to counts and detail sums for fulfilled invoices
 * outside viewRASInvoice. Up installs it; Down has no rollback.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.StoredProcedures
{
    /// <summary>
    /// Gives one row per calendar day from dbo.daterange, so days with no sales still appear with
    /// zeros.
    /// </summary>
    [Migration(2016, 2, 8, 17, 23, 0)]
    public class StorePerformanceReportDaily : Migrator.Framework.Migration
    {
        private string createScript = @" 
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spStorePerformanceReportDaily')
DROP PROCEDURE spStorePerformanceReportDaily

GO

CREATE proc spStorePerformanceReportDaily (
	@startDate	date,
	@enddate	date,
	@includeTax bit = 0
	)
 AS

DECLARE @retTable TABLE(
	rdate date,
	qty   int,
	total money
)

insert into @retTable(rdate,qty,total)
select CAST(fulfilledDate as date) as rdate, sum(qty), 
case when @includeTax = 1 then sum(invoiceDetail.total + isnull(invoiceDetail.taxAmount,0) + isnull(invoiceDetail.SecondaryTaxAmount,0))
	else sum(invoiceDetail.total) end
from invoiceDetail 
join invoice on invoiceDetail.invoiceId = invoice.id
where invoice.state = 30 and invoice.fulfilledDAte is not null
and   invoiceDetail.widgetType <> 1 and invoiceDetail.widgetType <> 110
and	  cast(invoice.fulfilledDate as date) >= @startDate
and   cast(invoice.fulfilledDate as date) <= @endDate
group by CAST(fulfilledDate as date);

   
with  
invoices(rdate,cnt,tot,units) AS (
	select  CAST(fulfilledDate as date) as date,
		     count(*), 
			 case when @includeTax = 1 then sum(v.total) else  sum(v.subTotal) end, 
			 sum(v.units)
	from   viewRASInvoice v join invoice i on v.id = i.id
	GROUP BY CAST(fulfilledDate as date)
      
),
returns(rdate,tot,units) as (
 select  CAST(fulfilledDate as date) as date,
		case when @includeTax = 1 then sum(v.total) else sum (v.subTotal) end as tot,
		
		  sum(v.units) as units
	from   viewRASInvoiceReturns v join invoice i on v.id = i.id
	
	GROUP BY CAST(fulfilledDate as date)
       
	   )
, 
traffic(rdate,tot) AS (
	select ReportDAte, totalExits 
	from StoreDailyTrafficEntry 

),
nonRASInvoice(rdate,cnt) as (
    select CAST(fulfilledDate as date) as rdate, count(*)
	from invoice where id not in (select id from viewRASInvoice)
	and invoice.state = 30 and invoice.fulfilledDate is not null
	group by CAST(fulfilledDate as date)
) 
SELECT IndividualDate as ReportDate,  Traffic.tot as Traffic, IsNUll(Invoices.cnt,0) as Tickets,  isnull(invoices.units,0) as units, IsNull(Invoices.tot,0) as Total, 
case when isnull(Traffic.tot,0) = 0 then 0 else round(isnull(invoices.cnt,0)/cast(isnull(traffic.tot,0) as decimal(10,4)),4)  end as conversion,
case when isnull(Invoices.cnt,0) = 0 then 0 else round(isnull(invoices.tot,0)/cast(isnull(invoices.cnt,0) as decimal(10,4)),2) end as ADS,
case when isnull(invoices.cnt,0) =0 then 0 else round(isnull(invoices.units,0)/cast(isnull(invoices.cnt,0) as decimal(10,4)),2) end as UPT,
case when isnull(invoices.units,0) = 0 then 0 else round(isnull(invoices.tot,0)/cast(isnull(invoices.units,0) as decimal(10,4)),2) end as AUR,
isnull(returns.tot,0) as returns,
case when (isnull(invoices.tot,0) + abs(isnull(returns.tot,0))) = 0 then 0 else abs(isnull(returns.tot,0)) / (isnull(invoices.tot,0) + abs(isnull(returns.tot,0))) end as returnRate,
isnull(nonRASInvoice.cnt,0) as nonRASTickets,
isnull(nonRASInvoiceDetails.total,0) as nonRASTotal,
isnull(nonRASInvoiceDetails.qty,0) as nonRASUnits

from dbo.daterange('d',@startdate,@enddate) d  
left outer join Traffic traffic on cast( traffic.rdate as date) = cast (d.IndividualDate as date)
left outer join Invoices on (Invoices.rdate =cast (d.IndividualDate as date)  )
left outer join returns on (returns.rdate = cast (d.IndividualDate as date)  )
left outer join nonRASInvoice on (nonRASInvoice.rdate = cast(d.individualdate as date))
left outer join @retTable as nonRASInvoiceDetails on (nonRASInvoiceDetails.rdate = cast(d.individualdate as date))

GO

 ";
        /// <summary>
        /// Executes the script through ScriptHelper so that its GO separators are honored.
        /// </summary>
        public override void Up()
        {
            // Running this again on a database that already has the procedure still works, because
            // the script drops the procedure before creating it.
            ScriptHelper.RunScript(Database, createScript);
        }

        /// <summary>
        /// This migration has no rollback; moving below this version throws.
        /// </summary>
        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
