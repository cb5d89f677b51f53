/*
 * One payment on a site order: its Gid, site payment number, payment type code and amount.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteOrderPaymentDto
    {
        public Guid Gid { get; set; }
        public string SitePaymentNumber { get; set; } 
        public string PaymentTypeCode { get; set; } 
        public decimal PaymentAmount { get; set; } 
    }
}
