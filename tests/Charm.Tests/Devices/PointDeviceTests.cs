/*
 * Runs the payment device and portal command interfaces, resolved from a Ninject kernel, against
 * VerifonePointStandIn on loopback, and runs the portal network layer against a bare HttpListener.
 * The device tests share one order of calls: register with the entry code to get a MAC key and
 * label, build a command interface that carries them, start a session, then authorise, capture and
 * finish. The portal test also registers first and stores the returned device key in its settings
 * before any transaction.
 */
using System;
using System.Linq;
using System.Net;
using Charm.StandIns.VerifonePoint;
using Galtefen.Verifone;
using Galtefen.Verifone.DeviceInterface;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Commands.Transactions;
using Galtefen.Verifone.DeviceInterface.Support;
using Galtefen.Verifone.PortalInterface;
using Galtefen.Verifone.PortalInterface.Commands;
using Galtefen.Verifone.PortalInterface.Commands.Transactions;
using Ninject;
using Xunit;

namespace Charm.Tests.Devices
{
    public class PointDeviceTests
    {
        /// <summary>
        /// Resolves a command interface and points it at the device's two ports on loopback. Before
        /// registration there is no MAC key or label, so callers pass none. Afterwards they pass
        /// what SecurityRegister returned, so later commands carry them.
        /// </summary>
        private static IDeviceCommandInterface CommandInterface(StandardKernel kernel, VerifonePointStandIn device, string mac = null, string macLabel = null)
        {
            var commands = kernel.Get<IDeviceCommandInterface>();
            commands.DeviceConfig = new DeviceConfig
            {
                Address = "127.0.0.1", Port = device.Port, SecondaryPort = device.SecondaryPort, Mac = mac, MacLabel = macLabel
            };
            return commands;
        }

        [Fact]
        public void RegisteredPosRunsASaleAuthorisedThenCapturedAndGrabsTheSignature()
        {
            using (var device = new VerifonePointStandIn { EntryCode = "4321" })
            using (var kernel = new StandardKernel(new Module()))
            {
                device.Start(0, 0);
                // Registration runs on an interface without a MAC; only its result supplies the
                // key and label the session commands need.
                var register = CommandInterface(kernel, device).SecurityRegister(new SecurityRegisterCommand { EntryCode = "4321" }).Result;
                Assert.True(register.Success(), register.ResponseText);

                var commands = CommandInterface(kernel, device, register.MACKeyUnencrypted, register.MACLabel);
                Assert.True(commands.StartSession(new StartSessionCommand { Invoice = "INV-1", Lane = 1 }).Result.Success());
                var auth = commands.TransactionAuth(new TransactionAuthRequestCommand { TransactionAmount = 25.5m }).Result;
                Assert.True(auth.Success(), auth.ResponseText);
                Assert.Equal(6, auth.AuthCode.Length);

                // The capture names the authorisation by its CTroutD, so its approved amount and
                // auth code must match that auth.
                var capture = commands.TransactionCapture(new TransactionCaptureRequestCommand { TransactionAmount = 25.5m, CTroutD = auth.CTroutD }).Result;
                Assert.True(capture.Success(), capture.ResponseText);
                Assert.Equal(25.5m, capture.ApprovedAmount);
                Assert.Equal(auth.AuthCode, capture.AuthCode);

                var signature = commands.SignatureCapture(new SignatureCaptureCommand { DisplayText = "Sign here" }).Result;
                Assert.True(signature.Success());
                Assert.Equal(200, signature.SignatureImage.Width);
                Assert.True(commands.FinishSession().Result.Success());
                Assert.Null(commands.TestConnectivity().Result);
            }
        }

        [Fact]
        public void CapturedAmountKeepsItsCentsUnderACommaDecimalCulture()
        {
            // CurrentCulture is switched to de-DE, whose decimal separator is a comma, to check
            // that 25.5 still comes back as 25.5. The finally block restores the previous culture
            // so later tests on this thread keep theirs.
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var device = new VerifonePointStandIn { EntryCode = "4321" })
                using (var kernel = new StandardKernel(new Module()))
                {
                    device.Start(0, 0);
                    var register = CommandInterface(kernel, device).SecurityRegister(new SecurityRegisterCommand { EntryCode = "4321" }).Result;
                    var commands = CommandInterface(kernel, device, register.MACKeyUnencrypted, register.MACLabel);
                    Assert.True(commands.StartSession(new StartSessionCommand { Invoice = "INV-3" }).Result.Success());
                    var auth = commands.TransactionAuth(new TransactionAuthRequestCommand { TransactionAmount = 25.5m }).Result;
                    var capture = commands.TransactionCapture(new TransactionCaptureRequestCommand { TransactionAmount = 25.5m, CTroutD = auth.CTroutD }).Result;
                    Assert.True(capture.Success(), capture.ResponseText);
                    Assert.Equal(25.5m, capture.ApprovedAmount);
                    commands.FinishSession().Wait();
                }
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WrongEntryCodeGivesNoKeyAndOverLimitAuthIsDeclinedAndCannotBeCaptured()
        {
            // With CreditLimit 100, the 150 authorisation below is expected to be declined.
            using (var device = new VerifonePointStandIn { EntryCode = "4321", CreditLimit = 100m })
            using (var kernel = new StandardKernel(new Module()))
            {
                device.Start(0, 0);
                // An entry code other than the device's refuses registration and yields no MAC
                // key.
                var refused = CommandInterface(kernel, device).SecurityRegister(new SecurityRegisterCommand { EntryCode = "1111" }).Result;
                Assert.False(refused.Success());
                Assert.Null(refused.MACKeyUnencrypted);

                var register = CommandInterface(kernel, device).SecurityRegister(new SecurityRegisterCommand { EntryCode = "4321" }).Result;
                var commands = CommandInterface(kernel, device, register.MACKeyUnencrypted, register.MACLabel);
                Assert.True(commands.StartSession(new StartSessionCommand { Invoice = "INV-2" }).Result.Success());
                var auth = commands.TransactionAuth(new TransactionAuthRequestCommand { TransactionAmount = 150m }).Result;
                Assert.False(auth.Success());
                // Capturing with the declined auth's CTroutD must also fail, so a declined
                // authorisation cannot be settled.
                var capture = commands.TransactionCapture(new TransactionCaptureRequestCommand { TransactionAmount = 150m, CTroutD = auth.CTroutD }).Result;
                Assert.False(capture.Success());
                commands.FinishSession().Wait();
            }
        }
        [Fact]
        public void PortalRegistersTheDeviceAndItsTransactionSearchListsAnApprovedAuth()
        {
            // The portal server listens on a free port from CloudTests, and the same ClientId is
            // set on the server and in the client settings below.
            var port = Charm.Tests.Cloud.CloudTests.FreePort();
            using (var device = new VerifonePointStandIn { ClientId = "1000010000" })
            using (var kernel = new StandardKernel(new Module()))
            {
                device.StartPortal(port);
                var portal = kernel.Get<IPortalCommandInterface>();
                portal.Settings = new PortalInterfaceSettings { ClientId = "1000010000", DeviceSerialNumber = "SN-1", PortalUrl = device.PortalUrl };
                // A search made before registration, with no device key yet, ends in FAILURE.
                var unregistered = portal.TransactionSearch(new TransactionSearchReportCommand()).Result;
                Assert.Equal("FAILURE", unregistered.TerminationStatus);

                var registration = portal.AdminPackegRegistartion(new AdminPacketRegistrationCommand()).Result;
                Assert.True(registration.Success());
                // The device key from registration goes into the settings object the portal keeps,
                // so the auth and the search after it carry that key.
                portal.Settings.DeviceKey = registration.DeviceKey;
                var auth = portal.TransactionAuth(new PortalTransactionAuthRequestCommand
                {
                    PaymentType = "CREDIT", TransactionAmount = 12m, AcctNum = "4111111111111111", Invoice = "INV-9"
                }).Result;
                Assert.Equal("APPROVED", auth.Result);

                // Searching from today to today finds the one auth made above, and its account
                // number comes back masked down to the last four digits.
                var search = portal.TransactionSearch(new TransactionSearchReportCommand { StartDate = DateTime.Today, EndDate = DateTime.Today }).Result;
                Assert.Equal(1, search.NumRecordsFound);
                var record = search.Records.Single();
                Assert.Equal("INV-9", record.Invoice);
                Assert.Equal(12m, record.TransactionAmount);
                Assert.Equal("************1111", record.AcctNum);
            }
        }

        /// <summary>A portal that answers 202 Accepted: each call fails, and none waits for a connection an earlier reply still holds.</summary>
        [Fact]
        public void PortalCallsAnsweredWithANonOkStatusEachFailAndKeepNoConnection()
        {
            var port = Charm.Tests.Cloud.CloudTests.FreePort();
            // A bare HttpListener plays the portal: each request body is read to the end and
            // answered with status 202 and a small XML body, then the response is closed.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The loop runs on a background thread until listener.Stop makes GetContext throw. The
            // empty catch absorbs that throw, so the thread ends quietly.
            new System.Threading.Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var ctx = listener.GetContext();
                        ctx.Request.InputStream.CopyTo(System.IO.Stream.Null);
                        ctx.Response.StatusCode = 202;
                        var body = System.Text.Encoding.UTF8.GetBytes("<RESPONSE/>");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            // The portal network interface is created directly, without the kernel, so SendXml is
            // exercised on its own.
            var portal = new Galtefen.Verifone.PortalInterface.Network.PortalNetworkInterface { Settings = new PortalInterfaceSettings { PortalUrl = "http://127.0.0.1:" + port + "/" } };
            for (int n = 0; n < 4; n++)
            {
                var call = portal.SendXml(new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("REQUEST")));
                // Each of four calls must end within 10 seconds; if an earlier reply's connection
                // were still held, a later call would wait on it and time out here. SendXml
                // returns a task, which is cast to IAsyncResult to get a wait handle.
                Assert.True(((IAsyncResult)call).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)), "call " + n + " did not end");
                // The failure is the task's exception, whose inner message names the 202 status by
                // its text, Accepted.
                Assert.Contains("Accepted", call.Exception.InnerException.Message);
            }
            listener.Stop();
        }
    }
}
