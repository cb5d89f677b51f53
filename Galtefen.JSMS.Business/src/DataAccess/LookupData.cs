/*
 * Empty class whose only member is a parameterless constructor; it holds no data or behaviour.
 */
using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services;


namespace Galtefen.JSMS.Business.DataAccess
{
    public class LookupData
    {
        public LookupData()
        {

        }
    }
}
