/*
 * Pushes locally recorded daily store traffic to the cloud. SyncPendingTraffic queries entries
 * that changed since their last replication or were never replicated, and sends each one as a DTO
 * of hourly exit counts. On success it stamps the replication time and commits at once, so
 * progress survives a later failure. It checks the shutdown token between entries and stops early;
 * any exception is logged and swallowed.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.StoreData;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model.TrafficCounter;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud
{
    public class TrafficSyncService
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        private ISettingsCoordinator _settingsCoordinator;
        private IAppSession _appSession;
        private CharmSysCloudClient _client;
        private IAppState _appState;
        private string _apiKey;

        public TrafficSyncService(
            IAppSession appSession,
            ISettingsCoordinator settingsCoordinator,
            CharmSysCloudClient client, 
            IAppState appState)
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            // Read once at construction, so a setting changed later is not seen by this instance.
            _apiKey = _settingsCoordinator.system[SettingKeys.skCharmAPIKey];
            _client = client;
            _appState = appState;
        }

        public void SyncPendingTraffic()
        {
            try
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // The null check is needed because a comparison against a null
                    // lastReplicatedTime matches nothing, so entries never sent would otherwise be
                    // skipped.
                    var pendingEntries = uow.Query<StoreDailyTrafficEntry>().Where(d => d.lastTimeDataChanged > d.lastReplicatedTime || d.lastReplicatedTime == null);
                    _logger.Trace("{0} to send", pendingEntries.Count());

                    foreach (var dayEntry in pendingEntries)
                    {
                        var dayDto = new StoreDayTrafficDto();

                        dayDto.ReportDate = dayEntry.ReportDate;
                        // Traffic per hour comes from TotalExits. Select is lazy, so the
                        // projection is deferred until something enumerates TrafficDetails.
                        dayDto.TrafficDetails = dayEntry.TrafficDetails.Select(d => new StoreDayTrafficDetailDto()
                        {
                            Hour = d.Hour,
                            Traffic = d.TotalExits
                        });

                        // .Result blocks the thread until the upload finishes. A response with
                        // Errored true leaves the entry unstamped, so the next run picks it up
                        // again.
                        if (_client.StoreData.UpdateStoreTraffic(dayDto).Result.Errored == false)
                        {
                            _logger.Trace("Updated traffic for {0}", dayDto.ReportDate);
                            // Local time; the next query compares it with lastTimeDataChanged, so
                            // an entry edited after this moment becomes pending again.
                            dayEntry.lastReplicatedTime = DateTime.Now;
                            uow.CommitChanges();
                        }

                        // Checked after each entry, so a shutdown ends the loop between uploads
                        // rather than during one; entries already committed stay stamped.
                        if(_appState.AppShuttingDownToken.IsCancellationRequested)
                        {
                            _logger.Info("Server shutting down...");
                            return;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Warn(ex, "Error syncing traffic");
            }
        }
    }
}
