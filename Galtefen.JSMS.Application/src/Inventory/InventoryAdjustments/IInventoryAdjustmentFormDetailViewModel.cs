/*
 * Defines one detail row of an inventory adjustment form. It has nullable product and location
 * ids, so a row can be unselected, and four quantity counters with change notification.
 */
using System.ComponentModel;

namespace Galtefen.JSMS.Application.Inventory.InventoryAdjustments
{
    public interface IInventoryAdjustmentFormDetailViewModel : INotifyPropertyChanged
    {
        int? ProductId { get; set; }

        int? ProductLocationId { get; set; }

        int QtyOnHand { get; set; }

        int QtyOnHandReserved { get; set; }

        int QtyOnOrder { get; set; }

        int QtyOnOrderReserved { get; set; }

    }
}
