using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.Charm.Common;
using Galtefen.Charm.Objects.Facades;
using Galtefen.Charm.Server.Common.Claims;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Accounting;
using Galtefen.JSMS.Business.Model.Admin.Finance;
using Galtefen.JSMS.Business.Model.Admin.Lock;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.CommHistory;
using Galtefen.JSMS.Business.Model.Devices;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Service;
using static System.Net.Mime.MediaTypeNames;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public partial class SalesReportDataProvider : ReportDataProvider, ISalesReportDataProvider
    {

    }

}
