/*
 * Header of a site e-commerce order with totals, store milestone dates, its detail lines and an
 * optional customer. Details has no initializer, so it stays null unless it is assigned.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.DTO.ECom;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteEComOrderDto
    {
        public Int32 Id { get; set; } // Sequence Gid
        public String OrderNumber { get; set; } // SKU + Sequence Gid
        public DateTime? OrderDate { get; set; }
        /// <summary>
        /// State and Type are plain Int32 codes rather than enum values.
        /// </summary>
        public Int32 State { get; set; }
        public Int32 Type { get; set; }
        public Decimal SubTotal { get; set; } 
        public Decimal Tax { get; set; } // IVA
        public Decimal SecondaryTax { get; set; } // C_P_EGGNOIP_CO
        public DateTime? CreatedDateUtc { get; set; }
        public DateTime? StoreFulfilledDate { get; set; }
        public DateTime? StorePickedDate { get; set; }
        public DateTime? StoreReceivedDate { get; set; }
        public Decimal Total { get; set; } 
        public List<SiteEComOrderDetailDto> Details { get; set; }
        public SiteOrderCustomerDto? SiteOrderCustomer { get; set; }
    }
}
