using System;

namespace Galtefen.JSMS.Business.Model
{
    //Interface that helps mock a ef core resultset class for employee rankins
    public interface IEmployeeRankingDataSource
    {
        int totalRanking { get; set; }
        int totalPoints { get; set; }
        String name { get; set; }
        decimal netSales { get; set; }
        int salesRanking { get; set; }
        decimal ads { get; set; }
        int adsRanking { get; set; }
        decimal upt { get; set; }
        int uptRanking { get; set; }
        decimal aur { get; set; }
        int aurRanking { get; set; }
    }
}
