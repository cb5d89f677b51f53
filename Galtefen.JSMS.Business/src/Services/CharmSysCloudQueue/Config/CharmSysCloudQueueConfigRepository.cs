/*
 * Loads and saves the cloud queue provisioning as JSON in the SystemSetting row keyed by
 * skCloudQueueProvisioning. GetConfig falls back to a new default object when the row is missing
 * or its value cannot be read, so callers get an object instead of an exception in those cases.
 * SaveConfig creates the row on first use and otherwise overwrites its value. Each call opens and
 * disposes its own unit of work.
 */
using System;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Newtonsoft.Json;
using NLog;
using Galtefen.CharmSysCloud.Dto.StoreApi.License;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.CharmSysCloudQueue.Config;

public class CharmSysCloudQueueConfigRepository
{
    private static Logger       Logger = LogManager.GetCurrentClassLogger();
    private readonly IAppSession _appSession;

    public CharmSysCloudQueueConfigRepository(IAppSession appSession)
    {
        _appSession = appSession;
    }

    public async Task<CharmQueueProvisioning> GetConfig()
    {
        Logger.Trace("GetConfig()");
        using var uow = _appSession.BeginUnitOfWork();
        var systemSetting = await GetConfigSystemSetting(uow);

        if (systemSetting == null)
        {
            Logger.Trace("Unable to find setting, returning new");
            // A missing row gives default provisioning rather than null.
            return new CharmQueueProvisioning();
        }

        try
        {
            // The stored value is logged only after it deserialises; on failure nothing of the
            // value is logged.
            var svmConfig = JsonConvert.DeserializeObject<CharmQueueProvisioning>(systemSetting.value);
            Logger.Trace("Config = " + systemSetting.value);
            Logger.Trace("Found config, returning");
            return svmConfig;
        }
        catch
        {
            Logger.Trace("Unable to parse config, returning new");
            return new CharmQueueProvisioning();
        }
    }

    /// <summary>
    /// Exact match on the key; if several rows share it, whichever the query returns first is used.
    /// </summary>
    private static async Task<SystemSetting> GetConfigSystemSetting(UnitOfWork uow)
    {
        return (await uow.Query<SystemSetting>().FirstOrDefaultAsync(s => s.setting == SettingKeys.skCloudQueueProvisioning));
    }

    public async Task SaveConfig(CharmQueueProvisioning config)
    {
        Logger.Trace("SaveConfig()");
        using var uow = _appSession.BeginUnitOfWork();
        var systemSetting = await GetConfigSystemSetting(uow);

        if (systemSetting == null)
        {
            Logger.Trace("Setting not found, creating new");
            // The key is set here only; an existing row keeps its key and just gets a new value.
            systemSetting = new SystemSetting(uow)
            {
                setting = SettingKeys.skCloudQueueProvisioning
            };
        }

        // The whole object is serialised, replacing any earlier JSON in full.
        systemSetting.value = JsonConvert.SerializeObject(config);
        Logger.Trace("Saving config " + systemSetting.value);
        uow.CommitChanges();
    }
}
