/*
 * Rebuilds the RptEmployeeRankings procedure, which totals each user's InvoiceUserKpiEntry rows
 * over a date range and ranks users on net sales, ADS, AUR and UPT. Up hands one T-SQL script to
 * ScriptHelper.RunScript. Inside the procedure, chained CTEs each add one layer: per-user sums and
 * ratios, RANK positions, how many users share each rank, tie-averaged scores, and finally a total
 * score with its overall rank. Each CTE carries the earlier columns forward, so adding an output
 * column means threading it through every layer.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2023_11
{
    /// <summary>
    /// RANK gives tied users the same position and skips the positions after them, so the per-rank
    /// counts drive the score: a lone top user gets totalEmployees points and a lone bottom user
    /// gets 1. Each k*(k+1) product is even, so the integer /2 steps lose nothing before *1.0 makes
    /// the average fractional. PERCENT_RANK orders ascending, so the lowest value gets 0, the
    /// highest gets 1, and a single user gets 0. totalRank ranks the sum of the four scores,
    /// highest first.
    /// </summary>
    [Migration(2023, 11, 16, 18, 12, 0)]
    public class UpdateNewEmployeeRankingsStoredProc : Migration
    {
        public override void Up()
        

        {
            // The ranking score gives tied employees the average of the positions they share. With
            // 10 employees and two tied at rank 3, positions 8 and 7 are averaged, (36 - 21) / 2 =
            // 7.5.
            var script = @"
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'RptEmployeeRankings')
DROP PROCEDURE RptEmployeeRankings

GO
 CREATE PROC RptEmployeeRankings  (
	@startDate datetime, 
	@endDate datetime,
	@adsRounding int = 2,
	@aurRounding int = 2,
	@uptRounding int = 2,
	@minimumSalesAmount decimal = null,
	@includeInActive bit = 1
 )
 AS

 
 
with summary as (
 select   su.id as userId, su.username, su.name, sum(RegularSales) as regularSales, sum(regularTickets) as regularTickets, sum(regularUnits) as regularUnits,
						     sum(SplitSales) as splitSales, sum(splitTickets) as splitTickets, sum(splitUnits) as splitUnits,
							 sum(returnedUnits) as returnedUnits, sum(returnedSales) as returnedSales,
							 sum(RegularSales) + sum(SplitSales) as netSales,
							 round(iif(sum(regularTickets) > 0, sum(RegularSales) / sum(regularTickets) ,0), @adsRounding) as ADS,
							 round(iif(sum(regularUnits) > 0, sum(REgularSales) / sum(regularUnits), 0), @aurRounding) as AUR,
							 round(iif(sum(regularTickets) > 0, sum(regularUnits) / sum(regularTickets), 0), @uptRounding) as UPT 
 from   InvoiceUserKpiEntry kpi
 join   [User] su on  su.id = kpi.userId
 where kpi.reportDate >= cast(@startDate as date) 
   and kpi.ReportDate <= cast(@endDate as date)
	and (@includeInActive = 1 or su.inActive = 0)
 group by   su.id, su.username , su.name
),
summary_ranked as (
	select userId, username, name,
		    regularSales, regularTickets, regularUnits, 
			splitSales, splitTickets,splitUnits,
			returnedUnits,returnedSales,
			netSales, RANK() over (order by netSales desc) as netSalesRank,
			ads, RANK() over (order by ads desc) as adsRank ,
			aur, RANK() over (order by aur desc) as aurRank ,
			upt, RANK() over (order by upt desc) as uptRank ,
			COUNT(*) over (partition by 1) as totalEmployees 
	from summary
	where (@minimumSalesAmount is null OR netSales > @minimumSalesAmount)
	),
summary_ranked_and_totalled as (
	select userId,username, name,
		    regularSales, regularTickets, regularUnits, 
			splitSales, splitTickets,splitUnits,
			returnedUnits,returnedSales,
			netSales, netSalesRank, COUNT(*) over (partition by netSalesRank) as netSalesTotalInrank,
			ads, adsRank , COUNT(*) over (partition by adsRank) as adsTotalInrank,
			aur, aurRank , COUNT(*) over (partition by aurRank) as aurTotalInrank,
			upt,  uptRank, COUNT(*) over (partition by uptRank) as uptTotalInrank,
			totalEmployees,
			PERCENT_RANK() over (ORDER BY regularTickets ASC) as ticketsPercentile,
			PERCENT_RANK() over (ORDER BY netSales ASC) as netSalesPercentile,
			PERCENT_RANK() over (ORDER BY ads ASC) as adsPercentile,
			PERCENT_RANK() over (ORDER BY aur ASC) as aurPercentile,
			PERCENT_RANK() over (ORDER BY upt ASC) as uptPercentile
	
	from summary_ranked
),
summary_ranked_and_totalled_and_scored as (
select userId, username, name,
		    regularSales, regularTickets, regularUnits, 
			splitSales, splitTickets,splitUnits,
			returnedUnits,returnedSales,
			netSales, netSalesRank, netSalesTotalInrank, (( (totalEmployees + 1 - netSalesRank) * ( (totalEmployees + 1 - netSalesRank) +1) )/2 - ((totalEmployees + 1 - netSalesRank)-netSalesTotalInRank)*((totalEmployees+1-netSalesRank)-netSalesTotalInRank+1)/2)*1.0/netSalesTotalInRank as netSalesScore,
			ads, adsRank , adsTotalInRank, (( (totalEmployees + 1 - adsRank) * ( (totalEmployees + 1 - adsRank) +1) )/2 - ((totalEmployees + 1 - adsRank)-adsTotalInRank)*((totalEmployees+1-adsRank)-adsTotalInRank+1)/2)*1.0/adsTotalInRank as adsScore,
			aur, aurRank , aurTotalInRank, (( (totalEmployees + 1 - aurRank) * ( (totalEmployees + 1 - aurRank) +1) )/2 - ((totalEmployees + 1 - aurRank)-aurTotalInRank)*((totalEmployees+1-aurRank)-aurTotalInRank+1)/2)*1.0/aurTotalInRank as aurScore,
			upt,  uptRank, uptTotalInRank, (( (totalEmployees + 1 - uptRank) * ( (totalEmployees + 1 - uptRank) +1) )/2 - ((totalEmployees + 1 - uptRank)-uptTotalInRank)*((totalEmployees+1-uptRank)-uptTotalInRank+1)/2)*1.0/uptTotalInRank as uptScore,
			totalEmployees,
			  ticketsPercentile, netSalesPercentile, adsPercentile, aurPercentile, uptPercentile
			 
	
	from summary_ranked_and_totalled
)
	select userId, username, name,
		    regularSales, regularTickets, regularUnits, 
			splitSales, splitTickets,splitUnits,
			returnedUnits,returnedSales,
			netSales, netSalesRank, netSalesTotalInrank, netSalesScore,
			ads, adsRank , adsTotalInRank, adsScore,
			aur, aurRank , aurTotalInRank, aurScore,
			upt,  uptRank, uptTotalInRank,uptScore,
			totalEmployees,
			  ticketsPercentile, netSalesPercentile, adsPercentile, aurPercentile, uptPercentile,
	
	 	netSalesScore + adsScore + aurScore + uptScore as totalScore,
			RANK() over (order by netSalesScore + adsScore + aurScore + uptScore desc) as totalRank
	from summary_ranked_and_totalled_and_scored
	GO


	 
	  
";
            // The procedure reads InvoiceUserKpiEntry, so the migration that adds that table must
            // run before this one, which its earlier timestamp ensures.
            ScriptHelper.RunScript(Database, script);
        }

        /// <summary>
        /// Down leaves the rebuilt procedure in place; rolling back gives no earlier version.
        /// </summary>
        public override void Down()
        {


        }
    }
}
