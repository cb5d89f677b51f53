/*
 * One fulfillment of an e-commerce order line: it points to the order detail by int MasterId and
 * gives the quantity, an optional pick location and the fulfillment type.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.Charm.Objects.DTO.ECom
{
    public class StoreEComOrderFulfillmentDetailDto : MemberwiseEquatable<StoreEComOrderFulfillmentDetailDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public int EComOrderDetailMasterId { get; set; }

        public int Qty { get; set; }

        public int? PickedFromLocationMasterId { get; set; }

        public EComOrderDetailFulfillmentType FulfillmentType { get; set; }
    }
}
