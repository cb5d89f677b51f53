using System.Data.OleDb;

using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.CashCount;
using Galtefen.JSMS.Business.Model.CheckReceipt;
using Galtefen.JSMS.Business.Model.Currency;
using Galtefen.JSMS.Business.Model.ProductsListModel;
using Galtefen.JSMS.Business.Model.Receipt;
using Galtefen.JSMS.Business.Model.Repair;
using Galtefen.JSMS.Business.Model.ReportModel;
using Galtefen.JSMS.Business.Model.ReportModel.Receipt;
using Model;
using DevExpress.Xpo;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model.Admin.PersonalizedDocs;

using Galtefen.JSMS.Business.Model.ReportModel;
using System.Windows.Forms;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Customer
{
    /// <summary>
    /// Adds nothing to the base; every report runs the base queries unchanged.
    /// </summary>
    public class CustomerReportDataProviderForAccess : CustomerReportDataProvider
    {

      
    }
   
}
