namespace Galtefen.JSMS.Business.Services.ShopperTrak;

using System;
using System.IO;
using System.Linq;
using Constants;
using Framework.Services.Security;
using Framework.Services.Settings;
using NLog;

/// <summary>
/// Imports the hourly counts of the store's own counting device (charmc shoppertrak import, the
/// ShopperTrak device job): the device writes its counts as ShopperTrak lines into the folder that
/// system.shoppertrak.localaddress names, and each hour of the day is taken into the day's traffic
/// entry as device data (an hour that holds the service's data keeps it as its total), unless the
/// hour was imported from the device after it ended (force imports it again).
/// </summary>
public class ShopperTrakLocalTrafficImportService
{
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    private readonly IAppSession _appSession;
    private readonly ISettingsCoordinator _settingsCoordinator;
    private readonly IShopperTrakInterfaceRepository _repository;

    public ShopperTrakLocalTrafficImportService(IAppSession appSession, ISettingsCoordinator settingsCoordinator, IShopperTrakInterfaceRepository repository)
    {
        _appSession = appSession;
        _settingsCoordinator = settingsCoordinator;
        _repository = repository;
    }

    /// <summary>The device unless system.shoppertrak.TypeInterface says otherwise (as the API service reads it).</summary>
    public eTypeTrack TypeTrack()
    {
        return _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemShopperTrakTypeInterface, 1) != 1 ? eTypeTrack.API : eTypeTrack.DEVICE;
    }

    public void ImportDataForCurrentHour()
    {
        ImportForDay(DateTime.Now.Date, false);
    }

    public void ImportForDay(DateTime day, bool force)
    {
        var folder = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemShopperTrakLocalAddress);
        if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder))
        {
            Logger.Warn("ShopperTrak device folder '{0}' not found", folder);
            return;
        }

        var storeId = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemShopperTrakStoreId);
        var fileData = new ShopperTrakFileData();
        foreach (var file in Directory.GetFiles(folder).OrderBy(f => f))
        {
            using (var reader = new StreamReader(file))
            {
                if (!fileData.ReadFile(reader, storeId))
                    Logger.Warn("Unreadable line in {0}", file);
            }
        }

        var dayData = fileData.ReportDates.FirstOrDefault(d => d.ReportDate.Date == day.Date);
        if (dayData == null)
        {
            Logger.Info("No device counts for {0:d}", day);
            return;
        }

        var importedAt = DateTime.Now;
        using (var uow = _appSession.BeginUnitOfWork())
        {
            var entry = _repository.GetOrCreateTrafficEntryForDate(uow, day.Date);
            foreach (var detail in dayData.Details.OrderBy(d => d.Hour))
            {
                if (!force && !entry.NeedsLocalImportFor(detail.Hour))
                {
                    Logger.Trace("Skipping hour {0}", detail.Hour);
                    continue;
                }
                entry.UpdateDataFromDevice(detail.Hour, detail.Enters, detail.Exits, importedAt);
            }
            entry.LastImportFromDevice = importedAt;
            uow.CommitChanges();
        }
    }
}
