/*
 * Static ProductLocation queries: one finds the return bin in a session the caller passes, the
 * other counts every location in its own unit of work.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.ProductManagers
{
    public static class LocationHelper
    {
        public static ProductLocation getReturnBin(Session xpoSession)
        {
            // Null when no location is flagged; with several flagged, no ordering decides which
            // one is returned.
            return new XPQuery<ProductLocation>(xpoSession).Where(pl => pl.returnBin == true).FirstOrDefault();
        }

        public static bool haveMultipleLocations(AppSession sess)
        {
            // The unit of work is disposed on return, so the count loads nothing into any caller's
            // session.
            using (UnitOfWork uow = new UnitOfWork(sess.dataLayer))
            {
                if (new XPQuery<ProductLocation>(uow).Count() > 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public static ProductLocation getDefaultLocation(AppSession sess)
        {
            return null;
        }
    }
}
