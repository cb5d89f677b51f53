/*
 * Base manager holding an XPO session and an application session, with a helper that loads every
 * persisted object of a given type from that session into a list.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.DetailManagers
{
    public class DetailManager : Framework.Services.Services
    {
        protected Session xpoSession;
        protected AppSession _appSession;

        public List<T> GetLookup<T>() where T : BaseDO
        {
            XPCollection<T> coll = new XPCollection<T>(xpoSession);
            return coll.ToList();
        }
    }
}
