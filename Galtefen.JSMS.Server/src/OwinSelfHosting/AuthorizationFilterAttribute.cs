using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Web.Http;
using System.Web.Http.Controllers;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Server.Filters;

namespace Galtefen.JSMS.Server.OwinSelfHosting
{
    /// <summary>
    /// Lets a request through only with HTTP Basic credentials ("user:pass") that 017's
    /// ISecurityManager accepts, unless the action or its controller is [AllowAnonymous].
    /// The accepted user becomes the request's principal (a CharmPrincipal), so the IAppSession
    /// the controller was given answers with that user (AppSession.user follows the principal).
    /// Anything else is answered 401 with a Basic challenge.
    /// </summary>
    public class AuthorizationFilterAttribute : System.Web.Http.Filters.AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any()
                || actionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any())
                return;

            var credentials = BasicCredentials.FromHeader(actionContext.Request.Headers.Authorization);
            var securityManager = (ISecurityManager)actionContext.Request.GetDependencyScope().GetService(typeof(ISecurityManager));

            // appWide false: the principal is this request's, not the default of every thread.
            if (credentials == null || !securityManager.AuthenticateWithCredentials(credentials.UserName, credentials.Password, appWide: false))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
                actionContext.Response.Headers.WwwAuthenticate.Add(new AuthenticationHeaderValue("Basic", "realm=\"Charm\""));
                return;
            }

            actionContext.RequestContext.Principal = Thread.CurrentPrincipal;
        }
    }
}
