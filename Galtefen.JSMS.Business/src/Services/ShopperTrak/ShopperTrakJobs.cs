/*
 * Defines two Quartz jobs that load store traffic and then push pending traffic to the cloud sync
 * service; the configured track type decides which one does any work. The API job pulls counts
 * from the ShopperTrak API for the current time and reports its progress on the shared server
 * state. The device job imports the current hour from a local source. Each job catches its own
 * exceptions, so a failed run is only logged.
 */
using System.Threading.Tasks;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Quartz;
using Galtefen.Charm.Objects.Stats;

namespace Galtefen.JSMS.Business.Services.ShopperTrak;

using System;
using NLog;

/// <summary>
/// Quartz will not start a second run of this job while an earlier run is still executing.
/// </summary>
[DisallowConcurrentExecution]
public class ShopperTrakInterfaceAPIJob : IJob
{
    private ShopperTrakAPIInterfaceService _syncAPIService;
    private TrafficSyncService _cloudTrafficSyncService;
    private SubServiceState _state;
    private static Logger _logger = LogManager.GetCurrentClassLogger();

    public ShopperTrakInterfaceAPIJob(ShopperTrakAPIInterfaceService svc, ServerState state, TrafficSyncService cloudTrafficSyncService)
    {
        _syncAPIService = svc;
        _state = state.ShopperTrakDataDownloadState;
        _cloudTrafficSyncService = cloudTrafficSyncService;
    }

    public async Task Execute(IJobExecutionContext context)
    {
        try
        {
            // Does nothing unless the track type is API and the interface is enabled in settings.
            if (_syncAPIService.TypeTrack() == eTypeTrack.API && _syncAPIService.IsEnabled())
            {
                _state.BeginRunning("Runninng ShopperTrak API Interface");

                _logger.Info("Runninng ShopperTrak API Interface");
                _syncAPIService.ShopperTrakByStoreId(DateTime.Now);

                _logger.Trace($"ShopperTrak API URL Dates{_syncAPIService.RangeHour} {_syncAPIService.Url}");
                _logger.Info("ShopperTrak API Run Sync");
                _cloudTrafficSyncService.SyncPendingTraffic();
            }
        }
        catch (Exception ex)
        {
            _logger.Info("ShopperTrak API Error: " + ex.Message + " " + ex.StackTrace);
            // A failure from either the download or the cloud sync is recorded on the download
            // state with the exception message.
            _state.OperationFailed(ex.Message);
        }
    }
}




[DisallowConcurrentExecution]
public class ShopperTrakInterfaceDeviceJob : IJob
{
    private ShopperTrakLocalTrafficImportService _localImportService;
    private TrafficSyncService _cloudTrafficSyncService;
    private static Logger _logger = LogManager.GetCurrentClassLogger();

    public ShopperTrakInterfaceDeviceJob(ShopperTrakLocalTrafficImportService svc, TrafficSyncService cloudTrafficSyncService)
    {
        _localImportService = svc;
        _cloudTrafficSyncService = cloudTrafficSyncService;
    }

    public async Task Execute(IJobExecutionContext context)
    {
        // Runs only for the device track type, and unlike the API job it makes no enabled-setting
        // check here.
        if (_localImportService.TypeTrack() == eTypeTrack.DEVICE)
        {
            _logger.Debug("Job Started: ShopperTrak Device Interface");

            try
            {
                _localImportService.ImportDataForCurrentHour();
                _cloudTrafficSyncService.SyncPendingTraffic();
            }
            catch (Exception e)
            {
                _logger.Error(e, "Unexpected Exception");
            }

            // Logged even after a caught exception, because the catch does not leave the method.
            _logger.Debug("Job Ended: ShopperTrak Device Interface");
        }
    }
}
