/*
 * Holds only a worksheet's Id with its actual and suggested order totals.
 */
namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreReorderWorksheetTotalsDto
    {
        public int Id { get; set; }

        public decimal ActualOrderTotal { get; set; }

        public decimal SuggestedOrderTotal { get; set; }
    }
}
