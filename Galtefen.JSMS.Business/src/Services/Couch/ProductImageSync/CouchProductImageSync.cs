/*
 * Declares a class with no fields, whose only member is an empty parameterless constructor.
 */
using Newtonsoft.Json.Linq;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Couch.ProductImageSync
{
    public class CouchProductImageSync
    {
        public CouchProductImageSync()
        {
        }
    }
}
