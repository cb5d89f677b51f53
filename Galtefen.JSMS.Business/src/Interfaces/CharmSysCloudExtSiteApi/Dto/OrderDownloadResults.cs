/*
 * Reports the outcome of downloading one site e-commerce order: its id, resulting state and any
 * error messages.
 */
using System;
using Galtefen.Charm.Objects.DTO.ECom;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class OrderDownloadResults
    {
        public Int32 SiteEComOrderId { get; set; }
        public EComOrderState State { get; set; } 
        public String? ErrorMessages { get; set; }
    }
}
