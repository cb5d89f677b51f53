/*
 * Funnels every call to the bridge SOAP service through one static lock, so only one call runs at
 * a time in the process, and keeps calls at least ten seconds apart. Each public method logs its
 * inputs at trace level (objects as JSON) and gets a fresh client from GetClient. It then times
 * the call, logs the result and any returned array, closes the client and stamps the shared
 * last-call time before returning the service's string. A failing service call is logged and
 * rethrown, while a failing Close is only logged.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Newtonsoft.Json;

using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.UltraPOSWebService;



namespace Galtefen.JSMS.Business.Services.UltraPOSInterface
{
    /// <summary>
    /// Handles calling of Ultra WebServices. Serializes calls since we only have one client.
    /// </summary>
    public class UltraWebServiceWrapper : IUltraWebServiceWrapper
    {
        private readonly ISettingsCoordinator _settings;

        public UltraWebServiceWrapper(ISettingsCoordinator settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Minimum number of seconds GetClient waits after the last recorded call time before
        /// building a new client.
        /// </summary>
        private const int ServiceCallWaitTimeInSeconds = 10;

        /// <summary>
        /// Static, so all wrapper instances share it. GetClient's wait happens while the lock is
        /// held, so other callers queue behind that sleep as well.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// Starts far in the past so the first call does not wait. It is read and written only
        /// while _lock is held.
        /// </summary>
        private static DateTime _lastCallTime = new DateTime(2000, 1, 1);
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        #region Wrapper Calls

        /// <summary>
        /// A null details array throws at the Length log line, before any client is created. The
        /// string returned by the service is passed back unchanged.
        /// </summary>
        public string Charm2POS(Sale s, SaleDetail[] details)
        {
            lock (_lock)
            {
                _logger.Trace("Calling Charm2POS(Sale, SaleDetail[])");
                _logger.Trace("   Sale = " + Newtonsoft.Json.JsonConvert.SerializeObject(s));
                _logger.Trace($"   {details.Length} Detail(s):");
                int counter = 0;
                foreach (var d in details)
                {
                    _logger.Trace($"      Detail[{counter}]={Newtonsoft.Json.JsonConvert.SerializeObject(d)}");
                    counter++;
                }

                using (var bridgeCharmSoapClient = GetClient())
                {
                    _logger.Trace("Calling Method");

                    // The timing covers only the service call and is logged before Close.
                    Stopwatch timer = Stopwatch.StartNew();
                    string res;
                    try
                    {
                        res = bridgeCharmSoapClient.Charm2POS(s, details);
                    }
                    catch (Exception e)
                    {
                        // The exception is logged at Trace level only and then rethrown. The using
                        // block still disposes the client, and _lastCallTime keeps the stamp set
                        // in GetClient.
                        _logger.Trace(e, "Unexpected exception in call $" + e.Message);
                        throw;
                    }

                    _logger.Trace($"Received Result: {res} in {timer.ElapsedMilliseconds}ms");

                    try
                    {
                        _logger.Trace("Closing webservice");
                        // Close errors are logged as warnings and swallowed, so a result that was
                        // already received is still returned.
                        bridgeCharmSoapClient.Close();
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e, "Error when closing service " + e.Message);
                    }

                    _logger.Trace("Done");

                    // Re-stamping after the call makes the ten-second gap count from the end of
                    // this call rather than from when the client was built.
                    _lastCallTime = DateTime.Now;

                    return res;
                }
            }
        }
        /// <summary>
        /// Logs each returned SaleResponse. SR is assigned only by the service call, so if that
        /// call throws, the exception leaves the method before SR is read.
        /// </summary>
        public string findSold(string store, out SaleResponse[] SR)
        {
            lock (_lock)
            {
                _logger.Trace("Calling findSold(store, out SR)");
                _logger.Trace("   store = " + store);

                using (var bridgeCharmSoapClient = GetClient())
                {
                    _logger.Trace("Calling Method");

                    Stopwatch timer = Stopwatch.StartNew();
                    string res = null;
                    try
                    {
                        res = bridgeCharmSoapClient.findSold(store, out SR);
                    }
                    catch (Exception e)
                    {
                        _logger.Trace(e, "Unexpected exception in call $" + e.Message);
                        throw;
                    }
                    
                    _logger.Trace($"Received Result: {res} in {timer.ElapsedMilliseconds}ms");
                    // A null array is logged as such and the client is still closed; an empty
                    // array logs a count of 0.
                    if (SR == null)
                    {
                        _logger.Trace($"SR is null");
                    }
                    else
                    {
                        _logger.Trace($"Received {SR.Length} item(s) in SR:");
                        int counter = 0;
                        foreach (var po in SR)
                        {
                            _logger.Trace($"   SR[{counter}] = {Newtonsoft.Json.JsonConvert.SerializeObject(po)}");
                            counter++;
                        }
                    }

                    try
                    {
                        _logger.Trace("Closing client");
                        bridgeCharmSoapClient.Close();
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e, "Error when closing service " + e.Message);
                    }

                    _logger.Trace("Done");

                    _lastCallTime = DateTime.Now;

                    return res;
                }
            }
        }

        /// <summary>
        /// Follows the same single-call pattern, with scalar arguments and no array to log.
        /// </summary>
        public string ConfirmSale(string store, int ticketNumberCharm)
        {
            lock (_lock)
            {
                _logger.Trace("Calling confirmSale(store, ticketNumbercharm)");
                _logger.Trace("   store = " + store);
                _logger.Trace($"   ticketNumberCharm = {ticketNumberCharm}");

                using (var bridgeCharmSoapClient = GetClient())
                {
                    _logger.Trace("Calling Method");

                    Stopwatch timer = Stopwatch.StartNew();
                    string res;
                    try
                    {
                        res = bridgeCharmSoapClient.ConfirmSale(store, ticketNumberCharm);
                    }
                    catch (Exception e)
                    {
                        _logger.Trace(e, "Unexpected exception in call $" + e.Message);
                        throw;
                    }
                    
                    
                    _logger.Trace($"Received Result: {res} in {timer.ElapsedMilliseconds}ms");

                    try
                    {
                        _logger.Trace("Closing client");
                        bridgeCharmSoapClient.Close();
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e, "Error when closing service " + e.Message);
                    }

                    _logger.Trace("Done");

                    _lastCallTime = DateTime.Now;

                    return res;
                }
            }
        }

        /// <summary>
        /// Here Close, the Done log and the end-of-call stamp all sit inside the non-null branch.
        /// When fDev is null, the client is only disposed by the using block, and the gap counts
        /// from the stamp set in GetClient.
        /// </summary>
        public string findDevol(string idStore, DateTime OpDate, out findDevol[] fDev)
        {
            lock (_lock)
            {
                _logger.Trace("Calling findDevol(idStore, OpDate, fDev)");
                _logger.Trace("   idStore = " + idStore);
                _logger.Trace($"   OpDate = {OpDate}");


                using (var bridgeCharmSoapClient = GetClient())
                {
                    _logger.Trace("Calling Method");

                    Stopwatch timer = Stopwatch.StartNew();
                    string res;

                    try
                    {
                        res = bridgeCharmSoapClient.findDevol(idStore, OpDate, out fDev);
                    }
                    catch (Exception e)
                    {
                        _logger.Trace(e, "Unexpected exception in call $" + e.Message);
                        throw;
                    }

                    _logger.Trace($"Received Result: {res} in {timer.ElapsedMilliseconds}ms");
                    if(fDev == null)
                    {
                        _logger.Trace($"Received NULL in fdev");
                    }
                    else
                    {
                        _logger.Trace($"Received {fDev.Length} item(s) in fDev:");
                        int counter = 0;
                        foreach (var fd in fDev)
                        {
                            _logger.Trace($"   fDev[{counter}] = {Newtonsoft.Json.JsonConvert.SerializeObject(fd)}");
                            counter++;
                        }

                        try
                        {
                            _logger.Trace("Closing client");
                            bridgeCharmSoapClient.Close();
                        }
                        catch (Exception e)
                        {
                            _logger.Warn(e, "Error when closing service " + e.Message);
                        }

                        _logger.Trace("Done");

                        _lastCallTime = DateTime.Now;
                    }
                    return res;
                }
            }
        }

        /// <summary>
        /// Follows the same single-call pattern as ConfirmSale, taking the cash box id and the
        /// ticket number as arguments.
        /// </summary>
        public string ConfirmDevol(string IdCashBox, int TicketNrPOS)
        {
            lock (_lock)
            {
                _logger.Trace("Calling ConfirmDevol(store, ticketNumbercharm)");
                _logger.Trace("   IdCashBox = " + IdCashBox);
                _logger.Trace($"   TicketNrPOS = {TicketNrPOS}");

                using (var bridgeCharmSoapClient = GetClient())
                {
                    _logger.Trace("Calling Method");

                    Stopwatch timer = Stopwatch.StartNew();
                    string res;
                    try
                    {
                        res = bridgeCharmSoapClient.ConfirmDevol(IdCashBox, TicketNrPOS);
                    }
                    catch (Exception e)
                    {
                        _logger.Trace(e, "Unexpected exception in call $" + e.Message);
                        throw;
                    }
                    
                    _logger.Trace($"Received Result: {res} in {timer.ElapsedMilliseconds}ms");

                    try
                    {
                        _logger.Trace("Closing client");
                        bridgeCharmSoapClient.Close();
                    }
                    catch (Exception e)
                    {
                        _logger.Warn(e, "Error when closing service " + e.Message);
                    }

                    _logger.Trace("Done");

                    _lastCallTime = DateTime.Now;

                    return res;
                }
            }
        }
        #endregion


        /// <summary>
        /// Gets webservice configured with the provided data. 
        /// </summary>
        /// <returns></returns>
        private BridgeCharmSoapClient GetClient()
        {
            // Polls in fixed 5-second sleeps until more than ten seconds have passed since the
            // last stamp, so the real wait rounds up. For example, if the last call was 3 s ago,
            // elapsed goes 3, then 8 after one sleep, then 13 after another, and the call proceeds
            // after about 10 s. The lock is held the whole time.
            while (DateTime.Now.Subtract(_lastCallTime).TotalSeconds <= ServiceCallWaitTimeInSeconds)
            {
                var waitTime = ServiceCallWaitTimeInSeconds - 
                    DateTime.Now.Subtract(_lastCallTime).TotalSeconds;
                _logger.Trace($"Waiting for {waitTime} Seconds to pass (minimum {ServiceCallWaitTimeInSeconds} Seconds between calls)..");
                Thread.Sleep(5000);
            }

            // Stamped before the client exists, so a call that later throws still holds off the
            // next call for ten seconds.
            _lastCallTime = DateTime.Now;

            _logger.Trace("Creating Web Service");

            var binding =
                new BasicHttpBinding();

            // The limit is in bytes, about 50 MB; WCF rejects larger responses.
            binding.MaxReceivedMessageSize = 50000000; //256K WAS NOT NEARLY ENOUGH
            // The URL is read from settings each time a client is built. The caller owns the
            // returned client and must close or dispose it, as each wrapper method does in a using
            // block.
            string url = _settings.system.getSettingAsString(SettingKeys.skSystemInterfaceUltraPOSUrl);

            _logger.Trace("Url = " + url);

            var endpoint =
                new EndpointAddress(url);


            return new BridgeCharmSoapClient(binding, endpoint);

        }




    }
}
