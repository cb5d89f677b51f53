/*
 * Holds a single layaway balance, as listed in a receipt's LayawayInformation.
 */
namespace Galtefen.JSMS.Business.Reports.ReportDesigner
{
    public class RDLayaway
    {
        public decimal LayawayBalance { get; set; } 
    }
}
