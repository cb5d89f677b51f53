/*
 * Manager subclass that only passes its app session to the base constructor and adds no members.
 */
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services
{
    public class ProductSelectorManager : Manager
    {
        public ProductSelectorManager(AppSession p) : base(p) { }
    }
}
