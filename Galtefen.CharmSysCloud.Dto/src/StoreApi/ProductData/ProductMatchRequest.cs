/*
 * Asks for a product match by Gid, Ean, StyleNumber and VendorSku.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.ProductData
{
    public class ProductMatchRequest
    {
        public Guid Gid { get; set; }
        public string Ean { get; set; }
        public string StyleNumber { get; set; }
        public string VendorSku { get; set; }
    }
}
