/*
 * Holds one vendor/release partition's product count and latest modified time. It is built from
 * the database grouping or from the Couch statistics view so the two sides can be compared.
 */
using System;

namespace Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync
{
    public class PartitionedProductSyncStat
    {
        public int VendorId { get; set;}
        public string Release {get;set;}
        public int Total {get;set;}
        public DateTime MaxModifiedTime {get;set;}


        /// <summary>
        /// Two stats match only when all four values are equal; release uses string equality, so
        /// null and empty differ.
        /// </summary>
        public bool Equals(PartitionedProductSyncStat src)
        {
            if(src.VendorId != VendorId) return false;
            if(src.Release!= Release) return false;
            if(src.Total != Total) return false;
            if(!src.MaxModifiedTime.Equals(MaxModifiedTime)) return false;
            return true;
        }
        public string ToString()
        {
            return $"Vendor {VendorId} / Release {Release} / Total {Total}/ MaxModifiedTime {MaxModifiedTime}";
        }
    }
}
