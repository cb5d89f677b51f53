/*
 * Handles an authorized GET on v2/inventoryAudits/status and reports whether the system is in
 * inventory audit mode and whether mobile sales are allowed during an audit.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v21;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Server.OwinSelfHosting;
using System.Web.Http;

namespace Galtefen.JSMS.Server.Controllers.v2
{
    [RoutePrefix("v2/inventoryAudits")]
    [AuthorizationFilter()]
    public class InventoryAuditsController : ApiController
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settings;
        /// <summary>
        /// The settings coordinator supplies the mobile-sales flag that AuditMode reads.
        /// </summary>
        public InventoryAuditsController(IAppSession session, ISettingsCoordinator settings)
        {
            _appSession = session;
            _settings = settings;
        }

        [Route("status")]
        [HttpGet]
        public AuditModeStatusMDto AuditMode()
        {
            var status = new AuditModeStatusMDto
            {
                IsInAuditMode = InventoryAudit.IsInAuditMode(),
                AllowMobileSales = _settings.system.getSettingAsBool("system.inventoryaudit.wheninaudit.allowmobilesales", false)
            };

            return status;
        }
    }
}
