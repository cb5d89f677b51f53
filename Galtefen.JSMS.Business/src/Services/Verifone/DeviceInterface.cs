/*
 * Runs operator commands against a registered terminal: a MAC connection test, signature capture,
 * a status query and a reboot. Each method takes the terminal lock from the device coordinator,
 * sends one command, blocks on its result and releases the lock by disposal before returning.
 * Outcomes come back as result objects rather than exceptions, and two extension methods fill in
 * the busy and error cases.
 */
using System;
using System.Drawing.Imaging;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Services.Verifone.Coordinator;
using Galtefen.Verifone.DeviceInterface;
using Galtefen.Verifone.DeviceInterface.Commands;

namespace Galtefen.JSMS.Business.Services.Verifone
{
    /// <summary>
    /// A service class that interfaces with the Verifone device interface.
    /// 
    /// This class handles actions that cannot be performed strictly in the server
    /// internal context, such as capturing a signature from the PIN pad.
    /// </summary>
    public class DeviceInterfaceService : IDeviceInterfaceService
    {
        private readonly IDeviceCoordinatorService _coord;

        public DeviceInterfaceService(IDeviceCoordinatorService coord)
        {
            _coord = coord;
        }

        public TestMacConnectResults TestMacConnect(int terminalId)
        {
            // Success starts false, so any early exit, whether busy or an exception, reports
            // failure unless the device confirms success.
            var results = new TestMacConnectResults { Success = false };
            try
            {
                // Null means the terminal is in use or the id is unknown; using tolerates null, so
                // nothing is disposed in that case.
                using (var terminalLock = _coord.GetTerminalLock(terminalId))
                {
                    // Unable to lock device
                    if (terminalLock == null)
                        return results.TerminalBusy();

                    // Make the actual connection attempt
                    var response = terminalLock.CommandInterface.SecurityTestMac().Result;
                    // The device's response text is kept as the message even when the test fails,
                    // so callers can show why.
                    results.Message = response.ResponseText;
                    if (response.Success())
                    {
                        results.Success = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while waiting on the command's result,
                // becomes a failed result carrying the exception text; the using block has already
                // released the lock by then.
                return results.WithException(ex);
            }
            return results;
        }

        public GrabSignatureResults GrabSignature(int terminalId, string displayText)
        {
            var results = new GrabSignatureResults { Success = false };
            try
            {
                using (var terminalLock = _coord.GetTerminalLock(terminalId))
                {
                    // Unable to lock device
                    if (terminalLock == null)
                        return results.TerminalBusy();

                    // Make the actual connection attempt
                    var cmd = new SignatureCaptureCommand { DisplayText = displayText };
                    var response = terminalLock.CommandInterface.SignatureCapture(cmd).Result;
                    results.Success = response.Success();
                    // The image is copied whenever the device returned one, regardless of the
                    // success flag, and is stored as BMP bytes.
                    if (response.SignatureImage != null)
                        results.SignatureData = response.SignatureImage.ToBytes(ImageFormat.Bmp);
                    return results;

                }
            }
            catch (Exception ex)
            {
                return results.WithException(ex);
            }
        }

        public DeviceInterfaceResults GetStatus(int terminalId)
        {
            var results = new DeviceInterfaceResults { Success = false };
            try
            {
                using (var terminalLock = _coord.GetTerminalLock(terminalId))
                {
                    // Unable to lock device
                    if (terminalLock == null)
                        return results.TerminalBusy();

                    // Make the actual connection attempt
                    var response = terminalLock.CommandInterface.Status().Result;
                    results.Success = response.Success();
                    // Status details come from the secondary data field, while the other commands
                    // here report the response text.
                    results.Message = response.SecondaryData;
                    return results;

                }
            }
            catch (Exception ex)
            {
                return results.WithException(ex);
            }
        }
        public DeviceInterfaceResults Reboot(int terminalId)
        {
            var results = new DeviceInterfaceResults { Success = false };
            try
            {
                using (var terminalLock = _coord.GetTerminalLock(terminalId))
                {
                    // Unable to lock device
                    if (terminalLock == null)
                        return results.TerminalBusy();

                    // Make the actual connection attempt
                    var response = terminalLock.CommandInterface.Reboot().Result;
                    results.Success = response.Success();
                    results.Message = response.ResponseText;
                    return results;

                }
            }
            catch (Exception ex)
            {
                return results.WithException(ex);
            }
        }
    }

    /// <summary>
    /// Common shape for every device command result here: a success flag plus a message for
    /// display.
    /// </summary>
    public class DeviceInterfaceResults
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }


    public class TestMacConnectResults : DeviceInterfaceResults
    {

    }

    public class GrabSignatureResults : DeviceInterfaceResults
    {
        public byte[] SignatureData { get; set; }
    }


    public static class DeviceInterfaceResultsExtensions
    {
        /// <summary>
        /// Both helpers change the given object in place and return it typed as the caller's own
        /// result class, so a GrabSignatureResults stays a GrabSignatureResults and can be returned
        /// directly.
        /// </summary>
        public static T TerminalBusy<T>(this T results) where T : DeviceInterfaceResults
        {
            results.Success = false;
            results.Message = "Unable to get lock (Terminal Busy?)";
            return results;
        }


        public static T WithException<T>(this T results, Exception ex) where T : DeviceInterfaceResults
        {
            results.Success = false;
            // For example, an exception with the message "timeout" yields "Error: timeout".
            results.Message = "Error: " + ex.Message;
            return results;
        }
    }
}
