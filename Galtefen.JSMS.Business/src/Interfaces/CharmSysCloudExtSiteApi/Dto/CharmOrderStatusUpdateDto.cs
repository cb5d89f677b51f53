using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    /// <summary>
    /// Order status changed data coming from a charm payment gateway provider 
    /// </summary>
    public class CharmOrderStatusUpdateDto
    {
        /// <summary>
        /// Carries a status change for one shop order together with an optional text message.
        /// </summary>
        public Guid SiteOrderGid { get; set; } // required
        public string? SiteOrderNumber { get; set; } // required
        public CharmOrderStatus Status { get; set; } // required
        public string? Message { get; set; }
    }
}
