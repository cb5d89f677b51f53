/*
 * Builds the RAS reporting objects. These are a view of invoice lines with widgetType 1 or 110,
 * per-invoice totals and units of those lines for fulfilled state-30 invoices, and the same
 * restricted to negative-quantity lines. The script also adds an index on widgetType and the daily
 * store report procedure spStorePerformanceReportDaily. Up hands one script to SplitSqlStatements
 * and runs each piece in turn, so the order of pieces matters: each drop precedes its create, and
 * viewRASInvoiceDetail is created before the two views that select from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Migrator.Framework;
using System.Data;
using DevExpress.Utils.Extensions;
using System.Text.RegularExpressions;

namespace Galtefen.JSMS.Business.Database.Changes._2015_12
{
    /// <summary>
    /// This version sorts before the column additions dated 26 January at 8:51. Nothing here
    /// depends on those columns.
    /// </summary>
    [Migration(2016, 1, 26, 1,26)]
    public class RASChangesForShopperTrakReporting : Migration {
        public override void Up() {
            // Each statement first drops its object if it exists, so running the script again
            // recreates the objects instead of failing.
            SplitSqlStatements(@"
 
IF OBJECT_ID('viewRASInvoiceDetail', 'V') IS NOT NULL
    DROP VIEW viewRASInvoiceDetail;

GO

create view viewRASInvoiceDetail
AS
select *
from   invoiceDetail
where   widgetType = 1 or widgetType = 110

GO

IF OBJECT_ID('viewRASInvoice', 'V') IS NOT NULL
    DROP VIEW viewRASInvoice;

GO

create view viewRASInvoice
AS
select invoice.id,sum(invoiceDetail.Total) subTotal, sum(invoiceDetail.qty) units
from viewRASInvoiceDetail invoiceDetail
join invoice on invoice.id = invoiceDetail.invoiceid
where  invoice.state = 30 and invoice.fulfilledDate is not null
group by invoice.id, fulfilledDate

GO

IF OBJECT_ID('viewRASInvoiceReturns', 'V') IS NOT NULL
    DROP VIEW viewRASInvoiceReturns;

GO

create view viewRASInvoiceReturns
AS
select invoice.id  ,sum(invoiceDetail.Total) subTotal, sum(invoiceDetail.qty) units
from viewRASInvoiceDetail invoiceDetail
join invoice on invoice.id = invoiceDetail.invoiceid 
where   invoice.state = 30 and invoice.fulfilledDate is not null and qty < 0
group by invoice.id, fulfilledDate

GO

  IF EXISTS (SELECT *  FROM sys.indexes  WHERE name='IX_InvoiceDetail_WidgetType' 
    AND object_id = OBJECT_ID('dbo.InvoiceDetail'))
  begin
    DROP INDEX IX_InvoiceDetail_WidgetType ON dbo.invoiceDetail;
  end

GO

  CREATE NONCLUSTERED INDEX [IX_InvoiceDetail_WidgetType] ON [dbo].[InvoiceDetail]
(
	[widgetType] ASC
)
INCLUDE ( 	[productId],
	[qty],
	[listPrice],
	[discountAmount],
	[detailType],
	[invoiceId], [total]) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

GO


IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spStorePerformanceReportDaily')
DROP PROCEDURE spStorePerformanceReportDaily

GO

CREATE proc spStorePerformanceReportDaily (
	@startDate	date,
	@enddate	date
	)
 AS

DECLARE @retTable TABLE(
	rdate date,
	qty   int,
	total money
)

insert into @retTable(rdate,qty,total)
select CAST(fulfilledDate as date) as rdate, sum(qty), sum(invoiceDetail.total)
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
		     count(*), sum(v.subTotal), sum(v.units)
	from   viewRASInvoice v join invoice i on v.id = i.id
 
	GROUP BY CAST(fulfilledDate as date)
      
),
returns(rdate,tot,units) as (
 select  CAST(fulfilledDate as date) as date,
		       sum(v.subTotal) as tot, sum(v.units) as units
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
case when isnull(invoices.tot,0) - isnull(returns.tot,0) = 0 then 0 else isnull(returns.tot,0) / (invoices.tot - isnull(returns.tot,0)) end as returnRate,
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

")
                            .ForEach(s => Database.ExecuteNonQuery(s));
        }

        /// <summary>
        /// Rollback leaves the three views, the index and the procedure in place.
        /// </summary>
        public override void Down() {
        }

        /// <summary>
        /// The script is split on lines made up of GO alone, optionally followed by a -- comment,
        /// because ExecuteNonQuery cannot run batch separators. Empty pieces are dropped.
        /// </summary>
        static IEnumerable<string> SplitSqlStatements(string sqlScript) {
            // Split by "GO" statements
            var statements = Regex.Split(
                    sqlScript,
                    @"^\s*GO\s* ($ | \-\- .*$)",
                    RegexOptions.Multiline |
                    RegexOptions.IgnorePatternWhitespace |
                    RegexOptions.IgnoreCase);

            // Remove empties, trim, and return
            return statements
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim(' ', '\r', '\n'));
        }
    }
}
