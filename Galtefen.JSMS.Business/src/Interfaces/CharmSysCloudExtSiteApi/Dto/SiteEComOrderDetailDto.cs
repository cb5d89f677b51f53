/*
 * One line of a site e-commerce order: product identifiers, ordered quantity, unit prices and
 * taxes. QtyPicked, StoreProductMasterId and RefSiteOrderDetailId are nullable and may be absent.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto
{
    public class SiteEComOrderDetailDto
    {
        public Int32 Id { get; set; }
        public String? Ean { get; set; }
        public String? StyleNumber { get; set; }
        public Guid? ProductGid { get; set; }
        public Int32 QtyOrdered { get; set; }
        public Int32? StoreProductMasterId { get; set; }
        public Int32? RefSiteOrderDetailId { get; set; }
        public Decimal UnitListPrice { get; set; }
        public Decimal UnitSalePrice { get; set; }
        public Decimal UnitTax { get; set; }
        public Decimal UnitSecondaryTax { get; set; }
        public Int32? QtyPicked { get; set; }
    }
}
