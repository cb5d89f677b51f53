/*
 * Looks up product locations by id or description and returns full location and vendor
 * collections, all within one XPO session given at construction. Location lookups run as queries,
 * while the vendor lookup filters a whole vendor collection.
 */
using DevExpress.Xpo;
using System.Linq;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Data
{
    public class LocationData
    {
        private Session _session;

        public LocationData(Session s)
        {
            _session = s;
        }

        /**************************************/
        /******* Basic Data Functions *********/
        /**************************************/
        public XPQuery<ProductLocation> locStorage
        {
            get { return new XPQuery<ProductLocation>(_session); }
        }


        public ProductLocation getLocationById(int id)
        {
            return locStorage.FirstOrDefault(vnd => vnd.id == id);
        }

        public ProductLocation getLocationByDescription(string description)
        {
            return locStorage.FirstOrDefault(vnd => vnd.description == description);
        }

        internal XPCollection<ProductLocation> getAllLocations()
        {
            return new XPCollection<ProductLocation>(_session);
        }

        internal XPCollection<ProductVendor> getAllVendors()
        {
            return new XPCollection<ProductVendor>(_session);
        }

        internal ProductVendor getVendorById(int id)
        {
            // Enumerating the collection loads every vendor in the session before filtering in
            // memory, and the result is null when no id matches.
            return getAllVendors().FirstOrDefault(ven => ven.id == id);
        }
    }
}
