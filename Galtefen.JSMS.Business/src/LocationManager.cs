/*
 * Wraps one ProductLocation held by the base transactional manager. The location property exposes
 * it, SaveChanges validates and then commits and reloads it, and canDelete asks it whether
 * deletion is allowed. The lookups for all locations, all vendors or one vendor each build a fresh
 * LocationData on the manager's current XPO session, so the objects they return belong to that
 * session. A ProductLocationDefault is created in the same session and kept in locDefault until
 * deleteDefault deletes it.
 */
using System;
using System.Linq;
using DevExpress.Xpo;

using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Data;
using Galtefen.Charm.Objects;



namespace Galtefen.JSMS.Business
{
    public class LocationManager : TransactionalDetailManager<ProductLocation>
    {
        
        LocationData _data;
	    ProductLocation _loc;

        public ProductLocationDefault locDefault;

        

        public LocationManager(AppSession s)
            : base(s)
        {

        }

        public LocationManager(AppSession s, Session sess)
            :
        base(s, sess)
        {
            
        }

        public ProductLocation location
        {

            get
            {
                // Throws instead of returning null when no entity has been loaded or created yet.
                if (this.bo==null)
                {
                    throw new Exception("Location hasn't been loaded/created yet.");
                }

                return this.bo;
            }


        }

        public void SaveChanges()
        {
            // Commits only when Validate reports no errors; otherwise the whole error list travels
            // on the thrown exception and nothing is committed.
            ValidationErrors validationErrors = this.Validate(this.bo);
            if (Enumerable.Count<ValidationError>(validationErrors) > 0)
            {
                throw new ValidationFailedException() { validationErrors = validationErrors };
            }
            else
            {
                this.commitChangesAndReload();
            }
        }

        protected override void onChangesCommited()
        {
            base.onChangesCommited();

            
        }

        public ValidationErrors Validate(ProductLocation d)
        {
            return new ValidationErrors();
        }
        

        public XPCollection<ProductLocation> locations
        {

            get
            {
                // Rebuilt on every read, so the query runs against whichever session the manager
                // holds at that moment.
                _data = new LocationData(this.xpoSession);
                return _data.getAllLocations();
                
            }

        }

        public bool canDelete()
        {
            return this.bo.canDelete();
        }

        public ProductLocationDefault createNewDefault()
        {
            // Kept in the field so deleteDefault can reach the same object later.
            locDefault =  new ProductLocationDefault(this.xpoSession);
            return locDefault;
        }

        public XPCollection<ProductVendor> vendors
        {
            get
            {
                _data = new LocationData(this.xpoSession);

                
               return _data.getAllVendors();
                
            }
        }

        public ProductVendor getVendorById(int id)
        {
            _data = new LocationData(this.xpoSession);
            return _data.getVendorById(id);
        }

        


        public void deleteDefault()
        {
            // Requires createNewDefault to have run first, because locDefault is only assigned
            // there.
            locDefault.Delete();
        }

    }


}
