/*
 * Keeps the current licence in memory, loaded from a stored XML setting and refreshed from the
 * cloud client. The constructor loads first, then refreshes on the calling thread or on a pool
 * thread depending on the stored force-refresh and last-pull times. A successful refresh replaces
 * License and writes it back with the pull time. Otherwise the licence already held stays in
 * place, unless no API key was found, in which case it is cleared first.
 */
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

namespace Galtefen.JSMS.Business.Services.Licensing;

public class LicensingManager : ILicensingManager
{
    private static Logger _logger = LogManager.GetCurrentClassLogger();
    public string ApiKey { get; private set; }
    /// <summary>
    /// Key abc on machine TILL1 gives abc.TILL1; a null key leaves just .TILL1.
    /// </summary>
    public string HostName => $"{ApiKey}.{System.Environment.MachineName}";
    public JSMSLicense License { get; private set; }
    private DevExpress.Xpo.IDataLayer _dataLayer;
    private SettingsManager _settingsManager;
    private CharmSysCloudClient _client;
    /// <summary>
    /// Both dates default to DateTime.MinValue when their settings are absent.
    /// </summary>
    private DateTime _lastPullDate;
    private DateTime _forceRefreshDate;

    public LicensingManager(DevExpress.Xpo.IDataLayer dataLayer, CharmSysCloudClient client)
    {
        this._dataLayer = dataLayer;
        this._settingsManager = new SettingsManager(new RealtimeSystemSettingProvider(_dataLayer));
        this._client = client;

        LoadFromDatabase();

        // A force date at or after the last pull makes the constructor wait for the cloud. With
        // neither setting stored both values are MinValue, so a first start also refreshes
        // synchronously. Otherwise the stored licence is used at once and the refresh runs in the
        // background.
        if (_forceRefreshDate >= _lastPullDate)
        {
            RefreshFromCloud(null);
        }
        else
        {
            ThreadPool.QueueUserWorkItem(RefreshFromCloud, null);
        }
    }

    public void RefreshFromCloud()
    {
        RefreshFromCloud(null);
    }

    /// <summary>
    /// The object parameter only fits the WaitCallback signature that ThreadPool.QueueUserWorkItem
    /// needs.
    /// </summary>
    private void RefreshFromCloud(object o)
    {
        using (var nest = new DevExpress.Xpo.UnitOfWork(this._dataLayer))
        {
            // Without an API key the licence is dropped before the cloud is asked, so an empty
            // reply or a failure leaves License null.
            if (this.ApiKey == null)
            {
                this.License = null;
            }

            try
            {
                // Blocks on the async call, run on a pool thread so that a caller's UI context can't
                // deadlock it; any failure, including one wrapped in AggregateException, falls to the
                // catch below and the current licence stays in place.
                var remote = System.Threading.Tasks.Task.Run(() => _client.GetLicenseAsync()).Result;

                if (remote != null)
                {
                    var newLicense = new JSMSLicense();
                    newLicense.SystemType = JSMSLicense.CharmSystemType.Retail;
                    // Version code wh maps to Wholesale and pa to Ixmezo; any other code, null
                    // included, keeps Retail.
                    if (remote.CharmVersionCode == "wh") { newLicense.SystemType = JSMSLicense.CharmSystemType.Wholesale; }
                    else if (remote.CharmVersionCode == "pa") { newLicense.SystemType = JSMSLicense.CharmSystemType.Ixmezo; }
                    newLicense.InventorySync = remote.FeatureInventorySync;
                    newLicense.WebSync = remote.FeatureWebSync;
                    newLicense.SalesSync = remote.FeatureSalesSync;
                    newLicense.CustomerOrders = remote.FeatureCustomerOrders;
                    newLicense.UpdatedTime = System.DateTime.Now;
                    newLicense.CouchUrl = remote.CouchUrl;
                    newLicense.PublicCouchUrl = remote.PublicCouchUrl;
                    newLicense.CharmUrl = remote.CharmUrl;

                    // if all went well, save off the license
                    this.License = newLicense;
                    // Set before SaveToDatabase, which stores it, so the next start compares the
                    // force-refresh date against this pull.
                    _lastPullDate = DateTime.Now;
                    this.SaveToDatabase();

                    // Info is set only after the licence has been serialized, tagging it as
                    // cloud-sourced with the local time.
                    this.License.Info = $"CSC-{System.DateTime.Now}";
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorException("Error grabing license", ex);
            }
        }
    }

    private void LoadFromDatabase()
    {
        lock (this)
        {
            using (var nuow = new DevExpress.Xpo.UnitOfWork(this._dataLayer))
            {
                // The API key is read straight from the setting rows, giving null when no row
                // matches, while the licence XML and both dates come through the settings manager.
                this.ApiKey = nuow.Query<JSMS.Business.Model.Framework.Model.Settings.SystemSetting>().Where(ss => ss.setting == SettingKeys.skCharmAPIKey).Select(s => s.value).FirstOrDefault();
                var xml = this._settingsManager[SettingKeys.skSystemLicense];
                _lastPullDate = this._settingsManager.GetSettingAsTime(SettingKeys.skSystemLicenceLastPull, DateTime.MinValue);
                _forceRefreshDate = this._settingsManager.GetSettingAsTime(SettingKeys.skSystemLicenseForceRefreshDate, DateTime.MinValue);
                // Failures here are swallowed: a null value makes GetBytes throw, empty or
                // malformed XML makes Deserialize throw, and a result that isn't a JSMSLicense
                // makes the Info line throw.
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(JSMSLicense));
                    var mem = new MemoryStream(Encoding.UTF8.GetBytes(xml));
                    License = xs.Deserialize(mem) as JSMSLicense;
                    License.Info = $"FDB-{License.UpdatedTime}"; // so we can tell license source
                }
                catch { }

                // License starts null and is set only by a successful read, so this leaves it
                // non-null after every load.
                if (this.License == null) {
                    License = new JSMSLicense();
                    License.Info = "NUL"; // so we can tell license source - no license
                }
            }
        }
    }

    private void SaveToDatabase()
    {
        lock (this)
        {
            // An empty prefix and namespace stop XmlSerializer from writing the default xsi and
            // xsd declarations on the root element.
            XmlSerializerNamespaces fileNameSpaces = new XmlSerializerNamespaces();
            fileNameSpaces.Add("", "");
            XmlSerializer xs = new XmlSerializer(typeof(JSMSLicense));
            var mem = new MemoryStream();
            xs.Serialize(mem, this.License, fileNameSpaces);
            var xml = Encoding.UTF8.GetString(mem.ToArray());

            using (var uow = new DevExpress.Xpo.UnitOfWork(_dataLayer))
            {
                // Updates the stored licence row if it exists and creates it otherwise, before
                // committing.
                var ss = uow.Query<JSMS.Business.Model.Framework.Model.Settings.SystemSetting>().FirstOrDefault(s => s.setting == SettingKeys.skSystemLicense);
                if (ss == null)
                {
                    ss = new Model.Framework.Model.Settings.SystemSetting(uow)
                    {
                        setting = SettingKeys.skSystemLicense
                    };
                }
                ss.value = xml;
                uow.CommitChanges();

                this._settingsManager.setSetting(SettingKeys.skSystemLicenceLastPull, _lastPullDate);
            }
        }
    }
}
