/*
 * Supplies two services to the Verifone device interface: a message counter per device and a log
 * of network exchanges. Both look up the stored device by the config's id in a new unit of work
 * and commit a change. When there is no id or the device is missing, the counter falls back to a
 * process-wide in-memory value and the logger writes nothing.
 */
using System.Linq;
using System.Threading;
using NLog;
using Galtefen.Framework.Business;
using IAppSession = Galtefen.JSMS.Business.Services.Framework.Services.Security.IAppSession;
using Galtefen.JSMS.Business.Model;
using Galtefen.Verifone.DeviceInterface.Network;
using Galtefen.Verifone.DeviceInterface.Responses;
using Galtefen.Verifone.DeviceInterface.Support;

namespace Galtefen.JSMS.Business.Services.Verifone.InterfaceHelpers
{
    public class CounterProvider : IDeviceCounterProvider
    {
        private static int _sharedCounter;

        static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly IAppSession _appSession;

        public CounterProvider(IAppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Returns the current value and saves the next one, so consecutive calls for one device
        /// give increasing numbers.
        /// </summary>
        public int GetNextCounterValue(IDeviceConfig deviceConfig)
        {
            Logger.Trace(string.Format("GetNextCounterValue for device id = {0} address = {1} ", deviceConfig.Id, deviceConfig.Address));
            if(deviceConfig.Id == null) // no device id available to record, just use the shared counter
            {
                // The shared counter is static and starts at zero, is not persisted and is
                // incremented atomically.
                return Interlocked.Increment(ref _sharedCounter) - 1;
            }

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var stat =
                    uow.Query<VerifonePointDeviceStats>().FirstOrDefault(
                        d => d.Device.id == deviceConfig.Id.Value);
                if (stat == null)
                {
                    Logger.Trace("No stats, created");
                    var device = uow.Query<VerifonePointDevice>().FirstOrDefault(d => d.id == deviceConfig.Id.Value);
                    if (device == null)
                    {
                        Logger.Warn(string.Format("GetNextCounter called for device id {0} but device was not found", deviceConfig.Id));
                        // This is the same fallback as for a missing id. Interlocked.Increment
                        // returns the new value, so subtracting one hands out the value before it:
                        // the first call in a process returns 0 and the next returns 1.
                        return Interlocked.Increment(ref _sharedCounter) - 1;
                    }

                    // A device's first stats record starts at 100, so its first call returns 100
                    // and saves 101.
                    stat = new VerifonePointDeviceStats(uow)
                    {
                        Device = device,
                        Counter = 100,
                    };
                }
                var ret = stat.Counter;
                stat.Counter++;

                // The incremented value is saved only by this commit; the value returned is the
                // one read before the increment.
                uow.CommitChanges();
                Logger.Trace(string.Format("Returing {0} and set counter to {1}", ret, stat.Counter));

                return ret;
            }
        }
    }

    public class NetworkEventLogger : IDeviceNetworkEventLogger
    {
        static Logger Logger { get; } = LogManager.GetCurrentClassLogger();

        private readonly IAppSession _appSession;

        public NetworkEventLogger(IAppSession appSession)
        {
            _appSession = appSession;
        }

        public void LogNetworkEvent(DeviceNetworkMessageEvent messageEvent)
        {
            // Messages without a config or without a device id are dropped, and only the
            // null-config case is logged as a warning.
            if (messageEvent.DeviceConfig == null)
            {
                Logger.Warn("Received message with null config");
                return;
            }
            if (!messageEvent.DeviceConfig.Id.HasValue)
            {
                return;
            }

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var log = new VerifonePointDeviceLog(uow)
                {
                    Device = uow.Query<VerifonePointDevice>().FirstOrDefault(v => v.id == messageEvent.DeviceConfig.Id.Value)
                };
                // The device lookup runs inside the initializer; when it finds nothing, the method
                // logs a warning and returns before the commit.
                if (log.Device == null)
                {
                    Logger.Warn(string.Format("Received log event for id that doesn't exist? {0}",messageEvent.DeviceConfig.Id));
                    return;
                }
                log.TimeStamp = messageEvent.TimeStamp;
                log.Duration = messageEvent.Duration;
                log.SentXML = messageEvent.SentXml;
                log.ReceivedXML = messageEvent.ReceivedXml;

                uow.CommitChanges();
            }
        }
    }

}
