/*
 * A stock quantity for one product, identified by style number and EAN.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteInventoryDetailDto
    {
        public String StyleNumber { get; set; }
        public String Ean { get; set; }
        public Int32 Qty { get; set; }
    }
}
