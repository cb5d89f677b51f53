/*
 * Handles an authorized POST to v2/session/start by turning the current session user's name and
 * password into an HTTP Basic authorization value and returning it with a login flag.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v21;
using Galtefen.JSMS.Business.Interfaces.DTO.v21.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Server.OwinSelfHosting;
using System.Web.Http;

namespace Galtefen.JSMS.Server.Controllers.v2
{
    [RoutePrefix("v2/session")]
    [AuthorizationFilter()]
    public class SessionController : ApiController
    {
        private IAppSession _appSession;

        public SessionController(IAppSession session)
        {
            _appSession = session;
        }

        [HttpPost]
        [Route("start")]
        public IHttpActionResult Start(SessionStartMDto dto)
        {
            var username = _appSession.user.UserName;
            var password = _appSession.user.Password;
            // The name and password are joined as name:password, ASCII-encoded and then
            // Base64-encoded. For example, name "a" and password "b" give "a:b", then "YTpi",
            // which is returned as "Basic YTpi".
            var securityToken = System.Convert.ToBase64String(System.Text.ASCIIEncoding.ASCII.GetBytes(username + ":" + password));

            var result = new SessionStartResultMDto
            {
                CanLogin = true,
                AlertMessage = "",
                SecurityToken = "Basic " + securityToken
            };

            return Json(result, ViewHelpers.CamelCase);
        }
    }
}
