/*
 * Deactivates every active product whose status view shows the fixed price value, zero cost and
 * zero quantity, and reports progress through a callback supplied by the caller. Process first
 * collects the matching ids, then loads and updates each Product in the same unit of work. It
 * commits after each product, so stopping part-way keeps the products already changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Products.BatchUpdate
{
    public class BatchInactivateService
    {
        private Framework.Services.Security.IAppSession _appSession;
        /// <summary>
        /// This is the only filter; Process throws when it is false, so the constructor sets it to
        /// true.
        /// </summary>
        public bool Price999AndQtyIsZero { get; set; }

        public BatchInactivateService(Framework.Services.Security.IAppSession appSession)
        {
            _appSession = appSession;

            Price999AndQtyIsZero = true;
        }

        /// <summary>
        /// progressFunc receives (done, total) and returns false to stop; with 3 ids it is called
        /// with (0,3), (1,3), (2,3) and (3,3), then with (3,3) once more.
        /// </summary>
        public void Process(Func<int, int, bool> progressFunc)
        {
            if (!Price999AndQtyIsZero)
                throw new InvalidOperationException("Atleast 1 filter required");

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                IEnumerable<int> query = null;

                if (Price999AndQtyIsZero)
                {
                    query = uow.Query<ViewProductStatus>().Where(p => p.Price == 9999999.99m).Where(p => p.Cost == 0).Where(p => p.Qty == 0).Where(p => p.Active).Select(p => p.Id).ToList();
                }

                if (query == null)
                {
                    throw new InvalidOperationException("Atleast 1 filter required");
                }

                int count = 0;

                if (progressFunc(0, query.Count()))
                {
                    foreach (var id in query)
                    {
                        var product = uow.Query<Product>().FirstOrDefault(p => p.id == id);

                        if (product != null)
                        {
                            product.Active = false;
                            uow.CommitChanges();

                        }

                        // An id is counted even when its product is no longer found.
                        count++;

                        if (!progressFunc(count, query.Count()))
                        {
                            break;
                        }

                    }

                    progressFunc(query.Count(), query.Count());
                }
            }
        }
    }
}
