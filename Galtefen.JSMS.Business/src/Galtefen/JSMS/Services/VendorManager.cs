using System;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Services
{
    /// <summary>
    /// Detail manager of one product vendor, as CustomerManager is of one customer: the vendor
    /// address and phone managers take their nested copy of the vendor from it.
    /// </summary>
    public class VendorManager : TransactionalDetailManager<ProductVendor>
    {
        public VendorManager(AppSession s)
            : base(s)
        {
        }

        /// <summary>
        /// Throws when nothing has been loaded or created.
        /// </summary>
        public ProductVendor vendor
        {
            get
            {
                if (bo == null)
                {
                    throw new Exception("Vendor hasn't been loaded/created yet.");
                }
                return bo;
            }
        }
    }
}
