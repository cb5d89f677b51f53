/*
 * Couch document base typed by the kind of source object it mirrors. IsEqualTo reports every
 * source as equal unless a subclass overrides it.
 */
using Galtefen.Framework.Business;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.Services.Couch.DOSync
{
    public class CharmCouchDODoc<TSourceDO> : CharmCouchDoc
    {
        public virtual bool IsEqualTo(TSourceDO source)
        {
            return true;
        }

        
    }
}
