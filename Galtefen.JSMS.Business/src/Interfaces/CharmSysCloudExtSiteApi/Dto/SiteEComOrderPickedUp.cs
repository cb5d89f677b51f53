/*
 * Reports a pickup result for a site e-commerce order. PickupDetails, when present, gives ordered
 * and picked quantities for each detail line id.
 */
using System;
using System.Collections.Generic;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteEComOrderPickedUp
    {
        public Int32 SiteEComOrderId { get; set; }
        public SiteEComOrderPickedUpResult Result { get; set; }
        public IEnumerable<SiteEComOrderPickedUpDetail>? PickupDetails { get; set; }
    }

    public class SiteEComOrderPickedUpDetail
    {
        public Int32 SiteEComOrderDetailId { get; set; }
        public Int32 QtyOrdered { get; set; }
        public Int32 QtyPicked { get; set; }
    }
}
