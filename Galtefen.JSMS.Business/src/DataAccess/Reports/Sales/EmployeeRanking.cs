/*
 * Holds one employee's net sales, ads, upt and aur figures, each with its rank, points and
 * duplicate counter, plus an overall rank and point total. The class computes none of these
 * values; every one is set from outside.
 */
namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    public class EmployeeRanking {
        public int employee { get; set; }
        public int totalRanking { get; set; }
        public int totalPoints { get; set; }
        public string name { get; set; }
        public decimal netSales { get; set; }
        public int salesRanking { get; set; }
        public decimal ads { get; set; }
        public int adsRanking { get; set; }
        public decimal upt { get; set; }
        public int uptRanking { get; set; }
        public decimal aur { get; set; }
        public int aurRanking { get; set; }

        public int salePoints { get; set; }
        public int adsPoints { get; set; }
        public int uptPoints { get; set; }
        public int aurPoints { get; set; }

         /// <summary>
         /// The four duplicate counters start at 1 instead of the int default of 0, and nothing in
         /// this class changes them afterwards.
         /// </summary>
         public int saleDuplicate { get; set; } = 1;
         public int adsDuplicate { get; set; } = 1;
         public int uptDuplicate { get; set; } = 1;
         public int aurDuplicate { get; set; } = 1;
    }
}
