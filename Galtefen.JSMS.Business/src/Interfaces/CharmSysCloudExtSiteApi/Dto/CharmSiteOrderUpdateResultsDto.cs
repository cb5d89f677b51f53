using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    /// <summary>
    /// Result on the result of an update operation received from the charm payment gateway provider
    /// </summary>
    public class CharmSiteOrderUpdateResultsDto
    {
        /// <summary>
        /// Outcome of an update operation, with an optional message.
        /// </summary>
        public bool Succeeded { get; set; }
        public string? Message { get; set; }
    }
}
