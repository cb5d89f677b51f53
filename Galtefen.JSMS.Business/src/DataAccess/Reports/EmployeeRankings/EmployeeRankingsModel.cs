/*
 * One employee's row from RptEmployeeRankings. Dapper fills it by column name, so renaming a
 * property stops that column from loading. Each value comes straight from the procedure; nothing
 * here computes it.
 */
namespace Galtefen.JSMS.Business.DataAccess.Reports.EmployeeRankings;

public class EmployeeRankingsModel
{
    public int UserId { get; set; }
    public string UserName { get; set; }
    public string Name { get; set; }
    public decimal RegularSales { get; set; }
    public decimal RegularTickets { get; set; }
    public decimal RegularUnits { get; set; }
    public decimal SplitSales { get; set; }
    public decimal SplitTickets { get; set; }
    public decimal SplitUnits { get; set; }
    public decimal ReturnedUnits { get; set; }
    public decimal ReturnedSales { get; set; }
    public decimal NetSales { get; set; }
    /// <summary>
    /// Net sales, ADS, AUR and UPT each carry the same group of rank, total in rank, score and
    /// percentile fields, and each group must keep the procedure's naming pattern.
    /// </summary>
    public int NetSalesRank { get; set; }
    public int NetSalesTotalInRank { get; set; }
    public int NetSalesScore { get; set; }
    public decimal NetSalesPercentile { get; set; }
    public decimal Ads { get; set; }
    public int AdsRank { get; set; }
    public int AdsTotalInRank { get; set; }
    public int AdsScore { get; set; }
    public decimal AdsPercentile { get; set; }
    public decimal Aur { get; set; }
    public int AurRank { get; set; }
    public int AurTotalInRank { get; set; }
    public int AurScore { get; set; }
    public decimal AurPercentile { get; set; }
    public decimal Upt { get; set; }
    public int UptRank { get; set; }
    public int UptTotalInRank { get; set; }
    public int UptScore { get; set; }
    public decimal UptPercentile { get; set; }
    public int TotalEmployees { get; set; }
    /// <summary>
    /// Overall score and rank across the metrics, also as returned by the procedure.
    /// </summary>
    public int TotalScore { get; set; }
    public int TotalRank { get; set; }
}
