/*
 * Returns the version of the assembly containing this controller as a string on GET "version",
 * with no authorization attribute.
 */
using System.Reflection;
using System.Web.Http;

namespace Galtefen.JSMS.Server.Controllers
{
    [RoutePrefix("version")]
    public class VersionController : ApiController
    {
        [Route("")]
        [HttpGet]
        public string Get()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
