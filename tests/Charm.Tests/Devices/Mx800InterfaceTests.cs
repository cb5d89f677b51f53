/*
 * Drives the terminal interface against a local Mx800TerminalStandIn on loopback: one test shows a
 * form and reads a card swipe, the other reads a PIN entry and a signature. GetCardData,
 * GetPinExUsingDUKPT and GetSignatureData do not return their results from the call. The results
 * are queued as events, which NextEvent waits for.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Charm.StandIns.Mx800Terminal;
using Galtefen.Mx800NetInterface;
using Galtefen.Mx800NetInterface.Events;
using Xunit;

namespace Charm.Tests.Devices
{
    public class Mx800InterfaceTests
    {
        /// <summary>
        /// Polls HasEvents every 20 ms and returns the first queued event. If none arrives within 5
        /// seconds it throws TimeoutException, so a missing reply fails the test instead of hanging
        /// it.
        /// </summary>
        private static MxEvent NextEvent(Mx800Interface mx)
        {
            var watch = Stopwatch.StartNew();
            while (!mx.HasEvents())
            {
                if (watch.ElapsedMilliseconds > 5000) throw new TimeoutException("no event from the terminal");
                Thread.Sleep(20);
            }
            return mx.GetNextEvent();
        }

        [Fact]
        public void FormIsShownAndACardSwipeEventIsRead()
        {
            using (var terminal = new Mx800TerminalStandIn())
            using (var mx = new Mx800Interface { ResponseTimeout = 5000 })
            {
                // Start(0) returns the port the terminal server listens on, and Connect uses that
                // port.
                mx.Connect("127.0.0.1", terminal.Start(0));
                Assert.Equal("MX915", mx.GetDeviceInfo().Model);

                Assert.True(mx.InitForm("GIFTSWIPE", true));
                mx.Control(4).Caption = "Payment Amount: 10.00";
                Assert.Equal("Payment Amount: 10.00", mx.Control(4).Caption);
                Assert.True(mx.AddListBoxItem("1", -1, " 1 Shirt        10.00", false));
                Assert.True(mx.ShowForm(Mx800Interface.PresentationMode.BackNext));

                mx.GetCardData(true, true, false);
                var swipe = Assert.IsType<MxCardSwipeEvent>(NextEvent(mx));
                Assert.Equal(terminal.Track1, swipe.Track1Data);
                Assert.Equal(terminal.Track2, swipe.Track2Data);
                Assert.Equal("", swipe.Track3Data);
                // The swipe produced exactly one event, and nothing else is left in the queue.
                Assert.False(mx.HasEvents());
            }
        }

        [Fact]
        public void PinAndSignatureAcrossDataPacketsArriveAsEvents()
        {
            using (var terminal = new Mx800TerminalStandIn { Pin = "1234" })
            using (var mx = new Mx800Interface { ResponseTimeout = 5000 })
            {
                mx.Connect("127.0.0.1", terminal.Start(0));
                mx.GetPinExUsingDUKPT("4111111111111111", 4, 12, false, "Enter your PIN", "", "");
                var pin = Assert.IsType<MxPinPadEvent>(NextEvent(mx));
                Assert.True(pin.IsValidPin());
                // The PIN event must carry a key serial number of 20 characters and the exact PIN
                // block the terminal sends back for this PIN and card number.
                Assert.Equal(20, pin.KSN.Length);
                Assert.Equal("041225EEEEEEEEEE", pin.PINBlock);

                Assert.True(mx.InitForm("SIGNCREDIT", false));
                Assert.True(mx.ShowForm(Mx800Interface.PresentationMode.BackNext));
                Assert.True(mx.SetSigCapParams(0, 0, true));
                Assert.True(mx.SetSigCapBoxArea(0, 108, 320, 84, true));
                mx.GetSignatureData(null);
                var signature = Assert.IsType<MxSignatureCaptureEvent>(NextEvent(mx));
                // 41 points of 4 bytes, sent in three packets.
                Assert.Equal(164, signature.SignatureData.Length);
                Assert.Equal(new byte[] { 0, 0, 0, 108, 0, 8, 0, 192 }, signature.SignatureData.Take(8).ToArray());
            }
        }
    }
}
