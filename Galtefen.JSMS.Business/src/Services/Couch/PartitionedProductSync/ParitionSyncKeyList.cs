/*
 * Keeps a list of vendor/release keys in which each pair appears at most once. Both Add overloads
 * scan the existing entries and ignore a pair already present, and enumeration returns entries in
 * insertion order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Couch.PartitionedProductSync
{
    public class PartitionSyncKey
    {
        public int VendorId {get;set;}
        public string Release {get;set;}

        /// <summary>
        /// Compares vendor id and release with ordinal string equality, so a null release matches
        /// only another null and not an empty string.
        /// </summary>
        public bool Equals(PartitionSyncKey src)
        {
            if(src.VendorId != VendorId) return false;
            if(src.Release!= Release) return false;
            return true;

        }
    }

    /// <summary>
    /// Simple list to deal with the fact that it's really important not to add duplicates (up front ~ way easier)
    /// </summary>
    public class ParitionSyncKeyList : IEnumerable<PartitionSyncKey>
    {
        private List<PartitionSyncKey> _list = new List<PartitionSyncKey>();

        public void Add(PartitionSyncKey key)
        {
            if(!_list.Any(k => k.Equals(key)))
            {
                _list.Add(key);
            }
        }

        /// <summary>
        /// Runs the same duplicate check inline instead of building a key first, so a new key
        /// object is allocated only when the pair is new.
        /// </summary>
        public void Add(int vendorId, string release)
        {
            if(!_list.Any(k => k.VendorId == vendorId && k.Release == release) )
            {
                _list.Add(new PartitionSyncKey{
                    Release = release,
                    VendorId = vendorId
                });
            }
        }

        public IEnumerator<PartitionSyncKey> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
