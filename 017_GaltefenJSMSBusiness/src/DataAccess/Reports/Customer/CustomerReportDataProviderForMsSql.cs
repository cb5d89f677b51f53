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
using System.Data.SqlClient;
using Galtefen.JSMS.Business.Model.Admin.PersonalizedDocs;

using Galtefen.JSMS.Business.Model.ReportModel;
using Galtefen.JSMS.Business.Model.ReportModel.Customer;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Customer
{
    /// <summary>
    /// Adds nothing to the base. getInstance always returns this type, so the base queries serve
    /// every session.
    /// </summary>
    public class CustomerReportDataProviderForMsSql:CustomerReportDataProvider
    {
    }
    

}
