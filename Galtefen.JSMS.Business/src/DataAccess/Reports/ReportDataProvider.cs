/*
 * Base for report providers, holding the XPO data layer that subclasses open units of work on.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.DataAccess.Reports
{
    public class ReportDataProvider
    {
        public IDataLayer dataLayer { get; set; }
        
    }
}
