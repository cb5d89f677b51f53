using Galtefen.Charm.Objects.DTO.ECom;

namespace Galtefen.JSMS.Application.TabControls.ECom
{
    /// <summary>A location the order's item can be picked from, with its quantity on hand.</summary>
    public class PickedFromLocationViewModel
    {
        public int LocationId { get; set; }

        public string Name { get; set; }

        public int Qty { get; set; }
    }

    /// <summary>One choice of the fulfillment-type lookup: the type and its caption.</summary>
    public class FulfillmentTypeLookupDetailViewModel
    {
        public EComOrderDetailFulfillmentType Key { get; set; }

        public string Description { get; set; }
    }
}
