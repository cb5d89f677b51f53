using System;
using System.Collections.Generic;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    /// <summary>
    /// Result of cancelling an e-commerce order, with optional per-line quantities ordered and
    /// picked.
    /// </summary>
    public class SiteEComOrderCancelledOperationDto
    {
        public Int32 SiteEComOrderId { get; set; }
        public SiteEComOrderOperationResult Result { get; set; }
        public IEnumerable<SiteEComOrderCancelledOperationDetailDto>? Details { get; set; }
    }
    public class SiteEComOrderCancelledOperationDetailDto
    {
        public Int32 SiteEComOrderDetailId { get; set; } // Id of the site e-com order detail
        public Int32 QtyOrdered { get; set; } // Quantity of products ordered
        public Int32 QtyPicked { get; set; } // Quantity of products picked at store 
    }
}
