/*
 * Declares an empty Web API controller with no routes or actions.
 */
using System.Web.Http;

namespace Galtefen.JSMS.Server.Controllers.v2.Cloud
{
    class InterStoreTransferController : ApiController
    {
    }
}
