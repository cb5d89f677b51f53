/*
 * Carries only the id of the site e-commerce order whose processing begins.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteEComOrderBeginProcessingDto
    {
        public Int32 SiteEComOrderId { get; set; }
    }
}
