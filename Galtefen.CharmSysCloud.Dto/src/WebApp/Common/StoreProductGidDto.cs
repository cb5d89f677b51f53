/*
 * Pairs a store id with a product Gid.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Common
{
    public class StoreProductGidDto
    {
        public int StoreId { get; set; }
        public Guid ProductGid { get; set; }
    }
}
