/*
 * Echoes the four ProductMatchRequest fields and adds Matched plus the Gid, Ean and StyleNumber of
 * the matched product; there is no matched VendorSku.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.ProductData
{
    public class ProductMatchResult
    {
        public bool Matched { get; set; }
        public Guid Gid { get; set; }
        public string Ean { get; set; }
        public string StyleNumber { get; set; }
        public string VendorSku { get; set; }
        public Guid MatchedGid { get; set; }
        public string MatchedEan { get; set; }
        public string MatchedStyleNumber { get; set; }
    }
}
