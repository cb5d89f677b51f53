/*
 * Exposes one GET endpoint that reports the highest seq value in RepV3EntityStatus. It opens a
 * unit of work from the injected session for that single scalar query and disposes it before the
 * response is serialized.
 */
using NLog;
using System;
using System.Web.Http;


namespace Galtefen.JSMS.Server.Controllers.Sync
{
    [Route("sync/ipad")]
    public class IpadSyncController : ApiController
    {     
      

        private Business.Services.Framework.Services.Security.IAppSession _appSession;
        
        public IpadSyncController(Business.Services.Framework.Services.Security.IAppSession session)
        {
            _appSession = session;
        }

     
        [HttpGet]
        public object Status()
        {
            using (var localSession = this._appSession.BeginUnitOfWork())
            {
                // A null scalar result becomes 0 through the ?? before conversion, so seq is
                // always an integer.
                return new
                {
                    
                    seq = Convert.ToInt32(localSession.ExecuteScalar("select max(seq) from RepV3EntityStatus") ?? 0),
                };
            }
        }


        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

     

    }


}
