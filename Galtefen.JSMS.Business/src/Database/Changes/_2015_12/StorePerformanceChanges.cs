/*
 * Schema migration that installs a SQL Server table-valued function producing a series of dates,
 * plus a stored procedure that reports daily store sales against traffic. Up runs the function
 * script first because the procedure selects from that function to build its rows. Both scripts
 * use CREATE, so they expect neither object to exist yet.
 */
using Migrator.Framework;
using System;
namespace Galtefen.JSMS.Business.Database.Changes._2015_12
{
    [Migration(2016, 1, 25, 16, 29, 3)]
    public class StorePerformanceChanges : Migration
    {
        public override void Up()
        {
            Database.ExecuteNonQuery(SqlView);
            Database.ExecuteNonQuery(Sql);
        }

        public const string SqlView = @"

 CREATE FUNCTION [dbo].[DateRange]
(     
      @Increment              CHAR(1),
      @StartDate              DATETIME,
      @EndDate                DATETIME
)
RETURNS  
@SelectedRange    TABLE 
(IndividualDate DATETIME)
AS 
BEGIN
      ;WITH cteRange (DateRange) AS (
            SELECT @StartDate
            UNION ALL
            SELECT 
                  CASE
                        WHEN @Increment = 'd' THEN DATEADD(dd, 1, DateRange)
                        WHEN @Increment = 'w' THEN DATEADD(ww, 1, DateRange)
                        WHEN @Increment = 'm' THEN DATEADD(mm, 1, DateRange)
                  END
            FROM cteRange
            WHERE DateRange <= 
                  CASE
                        WHEN @Increment = 'd' THEN DATEADD(dd, -1, @EndDate)
                        WHEN @Increment = 'w' THEN DATEADD(ww, -1, @EndDate)
                        WHEN @Increment = 'm' THEN DATEADD(mm, -1, @EndDate)
                  END)
          
      INSERT INTO @SelectedRange (IndividualDate)
      SELECT DateRange
      FROM cteRange
      OPTION (MAXRECURSION 3660);
      RETURN
END



";

        /// <summary>
        /// Returns one row per day from DateRange, with the sales CTEs left-joined so that tickets,
        /// units and total show zero on days without sales. Only invoices in state 30 count,
        /// grouped by fulfilled date. Each ratio returns 0 instead of dividing by zero: traffic
        /// 200, tickets 10, total 500 and units 25 give conversion 0.05, ADS 50, UPT 2.5 and AUR
        /// 20.
        /// </summary>
        public const string Sql = @"
create proc spStorePerformanceReportDaily (
	@startDate	date,
	@enddate	date
	)
 AS

   
 with 
 units(rdate,cnt) as (
	select  CAST(fulfilledDate as date) as date, sum(invoiceDetail.qty) as units
	from   invoiceDetail
	join invoice on invoice.id = invoiceDetail.invoiceid
	where invoice.state = 30
	GROUP BY CAST(fulfilledDate as date)
      
),
invoices(rdate,cnt,tot) AS (
	select  CAST(fulfilledDate as date) as date,
		     count(*), sum(subTotal)
	from   invoice
	where invoice.state = 30
 
	GROUP BY CAST(fulfilledDate as date)
      
),
returns(rdate,tot) as (

	     select  CAST(fulfilledDate as date) as date,
		    sum(invoiceDetail.qty * invoiceDetail.total) as rets
	from   invoiceDetail
	join invoice on invoice.id = invoiceDetail.invoiceid
	
	where invoice.state = 30 and invoiceDetail.qty < 0
 
	GROUP BY CAST(fulfilledDate as date)
       
	   )
, traffic(rdate,tot) AS (
 
select ReportDAte, totalExits 

from StoreDailyTrafficEntry 

)
SELECT IndividualDate as ReportDate,  Traffic.tot as Traffic, IsNUll(Invoices.cnt,0) as Tickets,  isnull(units.cnt,0) as units, IsNull(Invoices.tot,0) as Total, 
case when isnull(Traffic.tot,0) = 0 then 0 else round(isnull(invoices.cnt,0)/cast(isnull(traffic.tot,0) as decimal(10,4)),4)  end as conversion,
case when isnull(Invoices.cnt,0) = 0 then 0 else round(isnull(invoices.tot,0)/cast(isnull(invoices.cnt,0) as decimal(10,4)),2) end as ADS,
case when isnull(invoices.cnt,0) =0 then 0 else round(isnull(units.cnt,0)/cast(isnull(invoices.cnt,0) as decimal(10,4)),2) end as UPT,
case when isnull(units.cnt,0) = 0 then 0 else round(isnull(invoices.tot,0)/cast(isnull(units.cnt,0) as decimal(10,4)),2) end as AUR,
returns.tot as returns,
case when isnull(invoices.tot,0) = 0 or invoices.tot + isnull(returns.tot,0) = 0 then 0 else isnull(returns.tot,0) / (invoices.tot + isnull(returns.tot,0)) end as returnRate

from dbo.daterange('d',@startdate,@enddate) d  
left outer join Traffic traffic on cast( traffic.rdate as date) = cast (d.IndividualDate as date)
left outer join Invoices on (Invoices.rdate =cast (d.IndividualDate as date)  )
left outer join units on (units.rdate = cast (d.IndividualDate as date)   )
left outer join returns on (returns.rdate = cast (d.IndividualDate as date)  )


";

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
