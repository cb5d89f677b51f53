/*
 * Runs the SFTP side of the ShopperTrak interface. It downloads report files from the server into
 * stored file records, then parses the stored text into daily traffic entries. NeedsToRunFtp and
 * NeedsToRunProcess let a caller decide whether PullDownFiles or ProcessFiles is due.
 * PullDownFiles stamps the status record that NeedsToRunFtp reads, and ProcessFiles marks each
 * file imported so it is not parsed again. Every public step except ResetAllData first checks the
 * interface-enabled setting.
 */
namespace Galtefen.JSMS.Business.Services.ShopperTrak;

using System;
using System.IO;
using System.Linq;
using Constants;
using Framework.Services.Security;
using Framework.Services.Settings;
using JSMS.Business.Model.TrafficCounter;
using NLog;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;

public class ShopperTrakSFTPInterfaceService {
    private readonly IAppSession _appSession;
    private readonly ISettingsCoordinator _settingsCoordinator;
    private readonly IShopperTrakInterfaceRepository _repository;

    public ShopperTrakSFTPInterfaceService(
        IAppSession appSession, 
        ISettingsCoordinator settingsCoordinator,
        IShopperTrakInterfaceRepository repository)
    {
        _appSession = appSession;
        _settingsCoordinator = settingsCoordinator;
        _repository = repository;
    }

    public bool IsEnabled()
    {
        return _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemShopperTrakIntefaceEnabled, false);
    }

    public bool NeedsToRunFtp()
    {
        if(!IsEnabled())
            return false;
        
        using (var uow = _appSession.BeginUnitOfWork())
        {
            var statusRecord = _repository.GetOrCreateStatusRecord(uow);
            // A status record with no import time, including one just created because none
            // existed, means a pull is due.
            if (!statusRecord.LastServiceImport.HasValue)
                return true;

            // Pulls at most once an hour, and only while yesterday's entry has no service import.
            // A last pull 61 minutes ago with yesterday still empty gives true; a pull 59 minutes
            // ago gives false.
            if (DateTime.Now.Subtract(statusRecord.LastServiceImport.Value).TotalMinutes > 60)
            {
                // May create yesterday's entry in this unit of work, but nothing here commits it.
                var latestTrafficEntry = _repository.GetOrCreateTrafficEntryForDate(uow, DateTime.Now.AddDays(-1).Date);
                if (!latestTrafficEntry.LastImportFromService.HasValue)
                    return true;
            }
        }
        
        return false;
    }

    public bool NeedsToRunProcess()
    {
        if(!_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemShopperTrakIntefaceEnabled, false))
            return false;
        
        using (var uow = _appSession.BeginUnitOfWork())
        {
            // Counts any file not yet imported, with no download-age limit, so it can report files
            // that the day window in ProcessFiles then skips.
            return _repository.GetFilesToProcess(uow).Any();
        }
    }

    public void PullDownFiles()
    {
        if (!_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemShopperTrakIntefaceEnabled, false))
        {
            Logger.Trace("Interface disabled, not pulling files");
            return;
        }
        
        using var client = new SftpClient(_settingsCoordinator.system[SettingKeys.skSystemShopperTrakSFTPServerAddress], _settingsCoordinator.system[SettingKeys.skSystemShopperTrakSFTPServerUser], _settingsCoordinator.system[SettingKeys.skSystemShopperTrakSFTPServerPassword]);
        client.HostKeyReceived += (sender, e) =>
        {
            e.CanTrust = true;
        };

        client.ErrorOccurred += (sender, e) =>
        {
            Logger.Error(e.Exception);
        };

        client.Connect();
        // The listing holds the folder's own entries (".", "..") too, which cannot be downloaded.
        var files = client.ListDirectory("").Where(f => f.IsRegularFile).OrderBy(f => f.LastWriteTimeUtc);

        foreach (var f in files)
        {
            using (var uow = _appSession.BeginUnitOfWork())
            {
                Logger.Info("Found {0}", f.Name);
                var file = _repository.GetOrCreateFile(uow, f.Name);
                // A record with blank FileData is downloaded; a record that already holds data is
                // never downloaded again, even if the server copy has changed.
                if (string.IsNullOrWhiteSpace(file.FileData))
                {
                    Logger.Info("Dowloading...");
                    var ms = new MemoryStream();
                    var sr = new StreamReader(ms);
                    client.DownloadFile(f.FullName, ms);
                    file.DateDownloaded = DateTime.Now;
                    
                    // have to seek stream back to the beginning to read it
                    ms.Seek(0, SeekOrigin.Begin);

                    file.FileData = sr.ReadToEnd();
                    uow.CommitChanges();
                }
                else
                {
                    // A server copy is deleted only once it is imported and was last accessed at
                    // least 30 days ago. For example, an imported file last accessed 31 days ago
                    // is deleted.
                    if (file.DateImported != null && f.LastAccessTime.AddDays(30) <= DateTime.Now)
                    {
                        Logger.Info("Have it and it's processed and it's > 30 days old, deleting...");
                        client.DeleteFile(f.FullName);
                    }
                }
            }
        }

        using (var uow = _appSession.BeginUnitOfWork())
        {
            var statusRecord = _repository.GetOrCreateStatusRecord(uow);

            // Reached only if the whole listing loop finished without an exception, so a failed
            // pull leaves NeedsToRunFtp still reporting a pull as due.
            statusRecord.LastServiceImport = DateTime.Now;
            uow.CommitChanges();
        }

    }

    public void ResetAllData()
    {
        // wipe out all the data we've captured
        using (var uow = _appSession.BeginUnitOfWork())
        {
            Logger.Trace("Wiping out traffic data");
            // Deletes every daily traffic entry but leaves the file records and their import
            // dates, so ProcessFiles will not parse already imported files again.
            foreach (var rec in uow.Query<StoreDailyTrafficEntry>().ToList())
            {
                rec.Delete();
            }

            uow.CommitChanges();
        }
    }

    public void ProcessFiles(int daysToGoBack)
    {
        if (!_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemShopperTrakIntefaceEnabled, false))
        {
            Logger.Trace("Interface disabled, not processing files");
            return;
        }
        
        using (var uow = _appSession.BeginUnitOfWork())
        {
            var fileIdsToProcess = uow.Query<ShopperTrakFile>()
                .Where(stf => stf.DateImported == null && stf.DateDownloaded > DateTime.Now.AddDays(daysToGoBack * -1))
                .OrderBy(stf => stf.FileName)
                .Select(f => f.id);

            Logger.Trace("{0} files to process", fileIdsToProcess.Count());
            
            foreach (var fileId in fileIdsToProcess)
            {
                var f = uow.Query<ShopperTrakFile>()
                    .FirstOrDefault(f => f.id == fileId);
                if (f != null)
                {
                    Logger.Trace("Processing {0}", f.FileName);

                    var fileData = new ShopperTrakFileData();
                    var storeId = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemShopperTrakStoreId);
                    if (fileData.ReadFile(new StringReader(f.FileData), storeId))
                    {
                        foreach (var reportDate in fileData.ReportDates)
                        {
                            Logger.Trace("{0} Enters={1} Exits={2} / ", reportDate.ReportDate, reportDate.Details.Sum(d => d.Enters), reportDate.Details.Sum(d => d.Exits));

                            var trafficEntry = _repository.GetOrCreateTrafficEntryForDate(uow, reportDate.ReportDate);
                            foreach (var detail in reportDate.Details)
                            {
                                // Each hourly detail is written with the file's download time, not
                                // the time of processing.
                                trafficEntry.UpdateDataFromService(detail.Hour, detail.Enters, detail.Exits, detail.DataIndicator, f.DateDownloaded);
                            }
                        }

                        // A file that fails to parse keeps a null DateImported, so later runs try
                        // it again while it is inside the day window.
                        f.DateImported = DateTime.Now;
                    }
                    else
                    {
                        Logger.Error("Error reading file?");
                    }

                    // Commits after each file, so earlier files stay imported if a later one
                    // throws.
                    uow.CommitChanges();
                }
            }
        }
    }

    private static readonly Logger Logger = NLog.LogManager.GetCurrentClassLogger();
}
