/*
 * Identifies an order by its site Gid or site number. Both are nullable.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class CharmOrderReceiptResendDto
    {
        public Guid? SiteOrderGid { get; set; }
        public string? SiteOrderNumber { get; set; }
    }
}
