/*
 * Pairs an associate's name with a sales amount. Both are taken at construction, since there is no
 * parameterless constructor.
 */
namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class ReportTop3Associates
    {
        public string AssociateName { get; set; }
        public decimal SalesAmount { get; set; }

        public ReportTop3Associates(string name, decimal amount)
        {
            this.AssociateName = name;
            this.SalesAmount = amount;
        }
    }
    
}
