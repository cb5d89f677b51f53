using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.Charm.Common;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.ReportViews;
using static System.Net.Mime.MediaTypeNames;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider
    {

    }

}
