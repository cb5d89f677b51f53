/*
 * MS SQL subclass that getInstance returns; it adds no members, so every report runs the base
 * class queries.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using DevExpress.Xpo;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System.Data.SqlClient;


namespace Galtefen.JSMS.Business.DataAccess.Reports.Customer
{
    public class CustomerReportDataProviderForMsSql:CustomerReportDataProvider
    {
    }
    

}
