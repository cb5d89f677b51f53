/*
 * Access subclass of the customer report provider; it adds no members and inherits every report
 * query unchanged.
 */
using System.Data.OleDb;

using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using DevExpress.Xpo;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;


using System.Windows.Forms;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Customer
{
    public class CustomerReportDataProviderForAccess : CustomerReportDataProvider
    {

      
    }
   
}
