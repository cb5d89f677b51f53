using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.License;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.Services.Licensing
{
    /// <summary>
    /// The store's feature licence as the cloud grants it, and the API key it is asked for with.
    /// </summary>
    public interface ILicensingManager
    {
        string ApiKey { get; }
        string HostName { get; }
        JSMSLicense License { get; }
        void RefreshFromCloud();
    }
}
