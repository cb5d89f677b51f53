/*
 * Holds one employee's row in a ranking: a name, a total ranking and points, and four measures
 * (netSales, ads, upt, aur), each paired with its own integer ranking.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class EmployeeRankingDataSource : BaseBO, IEmployeeRankingDataSource
    {

        /// <summary>
        /// The XPO session is handed straight to BaseBO, and no field is set here.
        /// </summary>
        public EmployeeRankingDataSource(Session session) : base(session)
        {
        }

        public int totalRanking { get; set; }
        public int totalPoints { get; set; }
        public String name { get; set; }

        public decimal netSales { get; set; }

        public int salesRanking { get; set; }
        public decimal ads { get; set; }

        public int adsRanking { get; set; }
        public decimal upt { get; set; }

        public int uptRanking { get; set; }
        public decimal aur { get; set; }

        public int aurRanking { get; set; }
    }
}
