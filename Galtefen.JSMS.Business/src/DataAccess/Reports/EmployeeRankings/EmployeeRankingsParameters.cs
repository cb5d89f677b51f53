/*
 * Inputs to RptEmployeeRankings, each sent as a same-named procedure parameter. Rounding defaults
 * to 2, inactive employees are included, and a null minimum goes as a database null.
 */
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.EmployeeRankings;

public class EmployeeRankingsParameters
{
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public int AdsRounding { get; set; } = 2;
    public int AurRounding { get; set; } = 2;
    public int UptRounding { get; set; } = 2;
    public bool IncludeInActive { get; set; } = true;
    public decimal? MinimumSalesAmount { get; set; }
}
