/*
 * One sold line of a site order: style number, optional EAN, units sold, unit list price, unit
 * sale price and two unit taxes.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteOrderDetailDto
    {
        public String StyleNumber { get; set; } // required
        public Guid Gid { get; set; } // optional, but unique
        public String? Ean { get; set; }
        public Int32 UnitsSold { get; set; } // required
        public Decimal UnitListPrice { get; set; } // required
        public Decimal UnitSalePrice { get; set; } // required
        public Decimal UnitTax { get; set; } // required
        public Decimal UnitTax2 { get; set; } // required
    }
}
