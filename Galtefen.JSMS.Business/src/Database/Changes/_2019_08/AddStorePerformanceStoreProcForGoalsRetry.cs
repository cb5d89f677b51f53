/*
 * Drops and recreates two report procedures that take a month, a year and a flag that chooses
 * fiscal or regular calendar columns. Each procedure resolves its period as the earliest and
 * latest matching date in the calendar table. The store procedure also resolves the same month one
 * year earlier. It returns one row with sales subtotal, units, ticket count and traffic for both
 * periods. The employee procedure passes its range to spEmployeePerformanceReport, with 0 as the
 * third argument.
 */
using System.Linq;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    /// <summary>
    /// Creates the store and employee performance procedures for a month and year
    /// </summary>
    [Migration(2019, 9, 18, 14, 47, 3)]
    public class AddStorePerformanceStoreProcForGoalsRetry : Migration
    {
        /// <summary>
        /// Each procedure is dropped only if it exists, so Up runs whether or not the procedures
        /// are already there.
        /// </summary>
        public override void Up()
        {
            // Each of the four CTEs yields one row, so listing them together in FROM gives a
            // single result row. If the calendar has no rows for the month, the dates stay NULL
            // and no invoice or traffic row matches. The sums then come back NULL, while Tickets
            // is 0. For example, @month 3 and @year 2019 with the flag 0 use calendar rows where
            // month = 3 and year = 2019, and year 2018 for the _Ly columns.
            string script = @"
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'GetStorePerformanceForMonthYear')
DROP PROCEDURE GetStorePerformanceForMonthYear
GO

CREATE PROC GetStorePerformanceForMonthYear (
	@month	int,
	@year	int,
	@useFiscalCalendar bit)
AS
SET NOCOUNT ON;


DECLARE @startDate datetime
DECLARE @endDate datetime

DECLARE @startDate_ly datetime
DECLARE @endDate_ly datetime


if (@useFiscalCalendar = 1) 
BEGIN
	set @startDate = (select top 1 DATE  from calendar where fisc_month = @month and fisc_year = @year order by date )
	set @endDate = (select top 1 DATE  from calendar where fisc_month = @month and fisc_year = @year order by date desc )

	set @startDate_ly = (select top 1 DATE  from calendar where fisc_month = @month and fisc_year = @year - 1 order by date )
	set @endDate_ly = (select top 1 DATE  from calendar where fisc_month = @month and fisc_year = @year - 1 order by date desc )

END
ELSE
BEGIN
	set @startDate = (select top 1 DATE from calendar where month = @month and year = @year order by date)
	set @endDate = (select top 1 DATE from calendar where month = @month and year = @year order by date desc)

	set @startDate_ly = (select top 1 DATE from calendar where month = @month and year = @year - 1 order by date)
	set @endDate_ly = (select top 1 DATE from calendar where month = @month and year = @year - 1 order by date desc)
END;

	
with sums(subtotal,units,tickets) AS (
 select    sum(ri.subtotal) subTotal, sum(units) units, count(*) tickets
 from viewRASInvoice ri join invoice i on i.id = ri.id
 where ri.reportDate >= @startDate and ri.reportDate <= @endDate
),
sums_ly(subtotal,units,tickets) AS (
 select    sum(ri.subtotal) subTotal, sum(units) units, count(*) tickets
 from viewRASInvoice ri join invoice i on i.id = ri.id
 where ri.reportDate >= @startDate_ly and ri.reportDate <= @endDate_ly
),
yt(traffic) as (
	select  sum(TotalExits) from StoreDailyTrafficEntry
	WHERE reportDate >= @startDate and reportDate <= @endDate
	 
),
pyt(traffic) as (
		select  sum(TotalExits) from StoreDailyTrafficEntry
	WHERE reportDate >= @startDate_ly and reportDate <= @endDate_ly

)

SELECT 
	sums.subtotal as Sales,
	sums.units as Units,
	sums.tickets as Tickets,
	yt.traffic as Traffic,

	sums_ly.subtotal as Sales_Ly,
	sums_ly.units as Units_ly,
	sums_ly.tickets as Tickets_Ly,
	pyt.traffic as Traffic_Ly

FROM SUMS, yt, sums_ly, pyt
GO
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'GetEmployeePerformanceForMonthYear')
DROP PROCEDURE GetEmployeePerformanceForMonthYear
GO
CREATE PROC GetEmployeePerformanceForMonthYear (
	@month	int,
	@year	int,
	@useFiscalCalendar bit)
AS
SET NOCOUNT ON;


DECLARE @startDate datetime
DECLARE @endDate datetime

 

if (@useFiscalCalendar = 1) 
BEGIN
	set @startDate = (select top 1 DATE  from calendar where fisc_month = @month and fisc_year = @year order by date )
	set @endDate = (select top 1 DATE  from calendar where fisc_month = @month and fisc_year = @year order by date desc )

 

END
ELSE
BEGIN
	set @startDate = (select top 1 DATE from calendar where month = @month and year = @year order by date)
	set @endDate = (select top 1 DATE from calendar where month = @month and year = @year order by date desc)

	 
END;


  exec spEmployeePerformanceReport @startDate, @endDate, 0

  GO
  ";
            // The script has several GO batches, because each CREATE PROC must start its own
            // batch.
            Helpers.ScriptHelper.RunScript(Database, script);
        }

        /// <summary>
        /// Empty, so rolling back leaves the procedures in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
