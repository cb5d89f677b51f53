/*
 * Pairs a site order's Gid and number with an optional receipt PDF held as raw bytes.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class CharmReceiptDto
    {
        public Guid SiteOrderGid { get; set; }
        public string SiteOrderNumber { get; set; }
        public byte[]? ReceiptPdf { get; set; }
    }
}
