using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Search;
using Galtefen.JSMS.Business.Model.Util;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Model.Data;


namespace Galtefen.JSMS.Business.DataAccess
{
    public class LookupData
    {
        public LookupData()
        {

        }
    }
}
