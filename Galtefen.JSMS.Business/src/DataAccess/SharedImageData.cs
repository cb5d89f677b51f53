/*
 * Finds shared images by their SHA1 hash through the XPO session given to the constructor.
 */
using System.Linq;
using Galtefen.JSMS.Business.Model;

using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Quartz;


namespace Galtefen.JSMS.Business.DataAccess
{
    public class SharedImageData : ISharedImageData
    {
        Session _session = null;
        public SharedImageData(Session sess)
        {
            this._session = sess;
        }

        /// <summary>
        /// InTransaction makes the query also see objects changed in the session's current
        /// transaction. The result is null when no image has this hash.
        /// </summary>
        public SharedImage FindImageBySHA1(string shaHash)
        {
           return _session.Query<SharedImage>().InTransaction().FirstOrDefault(si => si.ImageSHA1 == shaHash);
        }
    }
}
