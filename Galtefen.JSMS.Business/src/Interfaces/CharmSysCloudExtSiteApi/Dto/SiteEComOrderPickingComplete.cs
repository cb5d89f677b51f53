/*
 * Reports the picking result for a site e-commerce order. PickingDetails, when present, gives
 * ordered and picked quantities for each detail line id.
 */
using System;
using System.Collections.Generic;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteEComOrderPickingCompleted
    {
        public Int32 SiteEComOrderId { get; set; }
        public SiteEComOrderPickingResult Result { get; set; }
        public IEnumerable<SiteEComOrderPickingCompletedDetail>? PickingDetails { get; set; }
    }

    public class SiteEComOrderPickingCompletedDetail
    {
        public Int32 SiteEComOrderDetailId { get; set; }
        public Int32 QtyOrdered { get; set; }
        public Int32 QtyPicked { get; set; }
    }
}
