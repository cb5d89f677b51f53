using System.Linq;
using Galtefen.JSMS.Business.Model;

using Galtefen.JSMS.Business.Model.Data;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Vendor;
using Galtefen.Charm.Common.Communication;
using Quartz;
using GalteFen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Controllers;
using Galtefen.JSMS.Business.Model.SharedImages;
using Galtefen.JSMS.Charm.Objects.Domain;

using Galtefen.JSMS.Business.Services.Framework.Services.Messages;
using Galtefen.JSMS.Business.Services.Framework.Common;
using Galtefen.JSMS.Business.DataAccess.Processors.Domain.SharedImages;
using Galtefen.JSMS.Business.Services.Framework.Services.Logging;

namespace Galtefen.JSMS.Business.DataAccess
{
    public class SharedImageData : ISharedImageData
    {
        Session _session = null;
        public SharedImageData(Session sess)
        {
            this._session = sess;
        }

        public SharedImage FindImageBySHA1(string shaHash)
        {
           return _session.Query<SharedImage>().InTransaction().FirstOrDefault(si => si.ImageSHA1 == shaHash);
        }
    }
}
