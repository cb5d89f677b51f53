/*
 * Drives a networked card terminal through a checkout: it connects over IP, shows order,
 * return-policy, payment-type, swipe, PIN and signature forms, and turns the terminal's queued
 * events into card, PIN and signature data. Each screen method first loads a named form with
 * InitForm, then sets captions by control index, then calls ShowForm. After that a Get…Event
 * helper polls HasEvents/GetNextEvent every 250 ms until a matching event arrives or CancelSource
 * is cancelled. ProcessCardPayment and ProcessCardCredit chain these screens in a fixed order and
 * fold any exception into a response object. The single _interface is shared by every call, so
 * Connect must succeed before any screen method is used.
 */
using System;
using System.Threading;
using Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers;
using Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.Common;
using NLog;
using Galtefen.JSMS.Business.CreditCardProcessing.Helper;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.Mx800NetInterface;
using Galtefen.Mx800NetInterface.Common;
using Galtefen.Mx800NetInterface.Events;

namespace Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.VerifioneMx870
{
    public class VerifoneMx870TerminalManager : TerminalManager, ITerminalManager, IDisposable
    {
        /// <summary>
        /// Used by every checkout form; only the idle screen is shown with TextInput instead.
        /// </summary>
        private const Mx800Interface.PresentationMode presentationMode = Mx800Interface.PresentationMode.BackNext;
        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        private Mx800Interface _interface;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first DoIdleCheck always sees an elapsed time above
        /// screenDelay and advances to form 1.
        /// </summary>
        private DateTime _lastIdleCheck;
        /// <summary>
        /// After the first idle check it cycles 1, 2, 3; it picks the IDLE form name.
        /// </summary>
        private int _lastIdleForm;
        /// <summary>
        /// Copied from the device in Connect and stamped onto each successful payment response.
        /// </summary>
        public string SerialNumber { get; private set; }
        /// <summary>
        /// Compared against "MX915" to widen the order list and the signature box.
        /// </summary>
        public string ModelNumber { get; private set; }

        public VerifoneMx870TerminalManager(ITerminalConfig terminalConfig) : base(terminalConfig)
        {
            _lastIdleCheck = DateTime.MinValue;
            _lastIdleForm = 0;
        }

        public bool Connect()
        {
            return Connect(Configuration);
        }

        /// <summary>
        /// Configuration is replaced before the connected check, so a rejected second call still
        /// overwrites it.
        /// </summary>
        public bool Connect(ITerminalConfig config)
        {
            Configuration = config;
            if (_interface != null) throw new InvalidOperationException("Already Connected");
            _interface = new Mx800Interface();
            DeviceInfo deviceInfo;
            try
            {
                _interface.Connect(Configuration.ipAddress, Configuration.port);

                deviceInfo = _interface.GetDeviceInfo();
            }
            catch
            {
                Dispose();
                throw;
            }
            SerialNumber = deviceInfo.SerialNumber;
            ModelNumber = deviceInfo.Model;

            return true;
        }

        public bool Close()
        {
            this.Dispose();
            return true;
        }

        /// <summary>
        /// Every call resets the terminal and redraws an idle form. The form number moves on only
        /// when more than screenDelay seconds have passed, so frequent calls keep showing the same
        /// form.
        /// </summary>
        public void DoIdleCheck()
        {
            if (DateTime.Now.Subtract(_lastIdleCheck).TotalSeconds > Configuration.screenDelay)
            {
                _lastIdleCheck = DateTime.Now;
                _lastIdleForm++;
                // Wraps the counter, for example 3 becomes 4 and is reset to 1.
                if (_lastIdleForm > 3) _lastIdleForm = 1;
            }
            _interface.ResetTerminalState();
            _interface.InitForm($"IDLE{_lastIdleForm}", false);
            _interface.ShowForm(Mx800Interface.PresentationMode.TextInput);
        }

        /// <summary>
        /// Loads the invoice form, lists one line per detail plus a tax line, then blocks in
        /// GetOkCancelResponse. It returns true or false for the user's choice and throws on
        /// cancellation or timeout.
        /// </summary>
        public bool ShowOrderDetails(IOrder order, decimal? paymentAmount = null)
        {
            if (order == null) throw new InvalidOperationException("Order is null");
            _interface.InitForm("INVOICEDET", true);

            // Default layout has 2-wide quantity, a 25-wide left-aligned description and an 8-wide
            // total. On an MX915 the loop switches to 3/40/8 and truncates descriptions at 35
            // characters.
            int dashMarkDescription = 25;
            string fmt = "{0,2} {1,-25} {2,8}";
            foreach (IOrderDetail detail in order.Details)
            {
                string description = "";
                if (ModelNumber == "MX915")
                {
                    dashMarkDescription = 35;
                    fmt = "{0,3} {1,-40} {2,8}";
                }
                if (!string.IsNullOrEmpty(detail.description))
                {
                    // Truncation keeps the description inside its column. A 30-character
                    // description becomes its first 25 characters, or stays whole on an MX915.
                    description = detail.description.Substring(0, Math.Min(detail.description.Length, dashMarkDescription));
                }
                string item = string.Format(fmt, detail.qty, description, detail.total.ToString("n2"));
                _interface.AddListBoxItem("1", -1, item, false);
            }
            // Reuses whatever format the loop left in fmt, so the tax amount lands in the same
            // column as the item totals.
            string taxLine = string.Format(fmt, " ", "Tax", order.TaxTotal.ToString("n2"));
            _interface.AddListBoxItem("1", -1, taxLine, false);

            _interface.Control(3).Caption = "Your Order";
            _interface.Control(2).Caption = order.OrderNumber;
            _interface.Control(4).Caption = order.OrderTotal.ToString("n2");
            if (paymentAmount != null)
            {
                // Positive amounts read as a payment and zero or negative amounts as a credit, so
                // 12.5 shows "Payment Amount 12.50". A null amount clears the caption.
                if (paymentAmount > 0)
                {
                    _interface.Control(7).Caption = "Payment Amount " + paymentAmount.Value.ToString("n2");
                }
                else
                {
                    _interface.Control(7).Caption = "Credit Amount " + paymentAmount.Value.ToString("n2");
                }
            }
            else
            {
                _interface.Control(7).Caption = "";
            }

            _interface.ShowForm(presentationMode);
            return GetOkCancelResponse();
        }

        /// <summary>
        /// Shows the amount in currency format and waits for the same two-button answer as the
        /// order screen.
        /// </summary>
        public bool ShowReturnPolicy(decimal paymentAmount)
        {
            _interface.InitForm("RETPOLICYYN", true);
            _interface.Control(8).Caption = paymentAmount.ToString("c2");

            _interface.ShowForm(presentationMode);
            return GetOkCancelResponse();
        }

        /// <summary>
        /// Blocks until control 2, 3 or 4 raises an event. Any other control is ignored, and only
        /// cancellation or the timeout path inside GetMxFormEvent ends the loop.
        /// </summary>
        public CardType ShowPaymentType()
        {
            _interface.InitForm("PAYMENTTYPE", true);
            _interface.ShowForm(presentationMode);

            while (true)
            {
                MxFormEvent e = GetMxFormEvent();
                if (e != null)
                {
                    if (e.ControlId == "2") return CardType.Credit;
                    if (e.ControlId == "3") return CardType.Debit;
                    if (e.ControlId == "4") return CardType.Gift;
                }
            }
        }

        /// <summary>
        /// Returns ShowForm's result without waiting for any event, so the processing screen stays
        /// up after the method returns.
        /// </summary>
        public bool ShowProcessing()
        {
            _interface.InitForm("PROCESSING", true);
            return _interface.ShowForm(presentationMode);
        }

        public CardTrackDTO GetCardSwipe()
        {
            _interface.InitForm("SWIPE", true);
            _interface.ShowForm(presentationMode);

            // Card reading is armed after the form is shown. GetMxSwipeEvent then waits for the
            // swipe or for control 99 on the form.
            _interface.GetCardData(true, true, true);

            return GetMxSwipeEvent();
        }

        public PINDataDTO GetPinEntry(string account)
        {
            // Requests a PIN of 4 to 12 digits for the given account. The result comes back as an
            // MxPinPadEvent carrying KSN and PIN block.
            _interface.GetPinExUsingDUKPT(account, 4, 12, false, "Enter your PIN", "", "");

            return GetMxPinEvent();
        }

        public CardTrackDTO GetGiftCardData(string message)
        {
            _interface.InitForm("GIFTSWIPE", true);
            _interface.Control(4).Caption = message;
            _interface.ShowForm(presentationMode);

            _interface.GetCardData(true, true, true);

            return GetMxSwipeEvent();
        }

        /// <summary>
        /// The return policy must be accepted first; declining returns a SignatureData marked
        /// Cancelled without showing the signature form.
        /// </summary>
        public ISignatureData GetSignatureForCash(decimal paymentAmount)
        {
            StatusChanged("Showing Return Policy");
            if (ShowReturnPolicy(paymentAmount) == false) return new SignatureData() { Cancelled = true };

            _interface.InitForm("SIGNCASH", false);
            _interface.Control(5).Caption = paymentAmount.ToString("c2");
            _interface.ShowForm(presentationMode);
            _interface.SetSigCapParams(0, 0, true);
            // The MX915 gets a 478-pixel-wide capture box; other models use 320. Both start 108
            // pixels down and are 84 pixels tall.
            if (ModelNumber == "MX915")
            {
                _interface.SetSigCapBoxArea(0, 108, 478, 84, true);
            }
            else
            {
                _interface.SetSigCapBoxArea(0, 108, 320, 84, true);
            }
            _interface.GetSignatureData(null);

            return GetMxSignatureCaptureEvent();
        }

        public ISignatureData GetSignatureForCredit(decimal paymentAmount, string authCode)
        {
            _interface.InitForm("SIGNCREDIT", false);
            _interface.Control(8).Caption = paymentAmount.ToString("c2");
            _interface.Control(9).Caption = authCode;
            _interface.ShowForm(presentationMode);
            _interface.SetSigCapParams(0, 0, true);
            // For credit the MX915 box is 480 by 95, slightly larger than the cash box; other
            // models keep 320 by 84.
            if (ModelNumber == "MX915")
            {
                _interface.SetSigCapBoxArea(0, 108, 480, 95, true);
            }
            else
            {
                _interface.SetSigCapBoxArea(0, 108, 320, 84, true);
            }
            _interface.GetSignatureData(null);

            return GetMxSignatureCaptureEvent();
        }

        #region Private Helper Functions

        /// <summary>
        /// Returns true on control 98 and false on control 99. Other controls are logged and
        /// ignored, and null results from GetMxFormEvent just loop again.
        /// </summary>
        private bool GetOkCancelResponse()
        {
            while (true)
            {
                MxFormEvent e = GetMxFormEvent();
                if (e != null)
                {
                    _logger.Trace("Received mxFormEvent ControlId: {0} / Data: {1} ", e.ControlId, e.EventData);
                    if (e.ControlId == "98") return true;
                    if (e.ControlId == "99") break;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first queued event, or null when that event is not a form event, so callers
        /// must loop. BeginOperation runs on every call, and CheckForTimeout is consulted only
        /// while the queue is empty.
        /// </summary>
        private MxFormEvent GetMxFormEvent()
        {
            BeginOperation();
            while (!CancelSource.Token.IsCancellationRequested)
            {
                if (_interface.HasEvents())
                {
                    return _interface.GetNextEvent() as MxFormEvent;
                }
                CheckForTimeout();
                Thread.Sleep(250);
            }
            // Throws OperationCanceledException when the token was cancelled. The TimeoutException
            // below is reached only if that does not throw.
            CancelSource.Token.ThrowIfCancellationRequested();
            throw new TimeoutException("Timeout waiting for a response");
        }

        /// <summary>
        /// Non-signature events are discarded while waiting. An empty signature array is reported
        /// as Cancelled rather than as an error.
        /// </summary>
        private ISignatureData GetMxSignatureCaptureEvent()
        {
            BeginOperation();
            SignatureData sig = new SignatureData();
            while (!CancelSource.Token.IsCancellationRequested)
            {
                if (_interface.HasEvents())
                {
                    MxSignatureCaptureEvent e = _interface.GetNextEvent() as MxSignatureCaptureEvent;
                    if (e != null)
                    {
                        sig.Data = e.SignatureData;
                        sig.Cancelled = e.SignatureData.Length == 0;
                        return sig;
                    }
                }
                else
                {
                    CheckForTimeout();
                }
                Thread.Sleep(250);
            }
            CancelSource.Token.ThrowIfCancellationRequested();
            throw new TimeoutException("Timeout waiting for signature");
        }

        /// <summary>
        /// A card swipe event returns its three tracks. Control 99 on the form aborts with
        /// OperationCanceledException, and every other event is dropped.
        /// </summary>
        private CardTrackDTO GetMxSwipeEvent()
        {
            BeginOperation();
            CardTrackDTO ctd = new CardTrackDTO();
            while (!CancelSource.Token.IsCancellationRequested)
            {
                if (_interface.HasEvents())
                {
                    MxEvent e = _interface.GetNextEvent();
                    MxCardSwipeEvent se = e as MxCardSwipeEvent;
                    if (se != null)
                    {
                        ctd.Track1 = se.Track1Data;
                        ctd.Track2 = se.Track2Data;
                        ctd.Track3 = se.Track3Data;
                        return ctd;
                    }
                    MxFormEvent fe = e as MxFormEvent;
                    if (fe != null && fe.ControlId == "99")
                    {
                        throw new OperationCanceledException("Swipe was cancelled by user");
                    }
                }
                else
                {
                    CheckForTimeout();
                }
                Thread.Sleep(250);
            }
            CancelSource.Token.ThrowIfCancellationRequested();
            throw new TimeoutException("Timeout waiting for a swipe");
        }

        /// <summary>
        /// Waits only for a PIN pad event and drops any other queued event, including form button
        /// presses.
        /// </summary>
        private PINDataDTO GetMxPinEvent()
        {
            BeginOperation();
            while (!CancelSource.Token.IsCancellationRequested)
            {
                if (_interface.HasEvents())
                {
                    MxPinPadEvent e = _interface.GetNextEvent() as MxPinPadEvent;
                    if (e != null)
                    {
                        return new PINDataDTO() { KSN = e.KSN, PINBlock = e.PINBlock };
                    }
                }
                else
                {
                    CheckForTimeout();
                }
                Thread.Sleep(250);
            }
            CancelSource.Token.ThrowIfCancellationRequested();
            throw new TimeoutException("Timeout waiting for a PIN");
        }
        #endregion

        /// <summary>
        /// The result starts with Errored set, so every early return and every caught exception,
        /// including cancellations and timeouts from the wait helpers, yields an errored response
        /// with ErrorReason filled.
        /// </summary>
        public ITerminalCardPaymentRequestResponse ProcessCardPayment(IOrder order, decimal paymentAmount, CardType? cardType)
        {
            TerminalCardPaymentRequestResponse result = new TerminalCardPaymentRequestResponse() { Errored = true };
            try
            {
                StatusChanged("Showing Order Details");
                if (ShowOrderDetails(order, paymentAmount) == false)
                {
                    result.ErrorReason = "Cancelled during show order details";
                    return result;
                }

                StatusChanged("Showing Return Policy");
                if (ShowReturnPolicy(paymentAmount) == false)
                {
                    result.ErrorReason = "Cancelled when showing return policy";
                    return result;
                }

                // A caller-supplied card type skips the payment type screen.
                if (cardType == null)
                {
                    StatusChanged("Showing Payment Type");
                    cardType = ShowPaymentType();
                }
                result.PaymentData.CardType = cardType.Value;

                StatusChanged("Asking for Card Swipe");
                // Gift cards use their own swipe form, which shows the amount in currency format.
                if (cardType == CardType.Gift)
                {
                    result.PaymentData.CardData = GetGiftCardData($"Payment Amount: {paymentAmount:c2}");
                }
                else
                {
                    result.PaymentData.CardData = GetCardSwipe();
                }

                // Only debit asks for a PIN. The PIN is tied to the primary account number, taken
                // from track 1 when it parses and otherwise from track 2.
                if (cardType == CardType.Debit)
                {
                    StatusChanged("Asking for PIN Entry");
                    CardTrackParser parser = new CardTrackParser();
                    parser.ParseTrackData(result.PaymentData.CardData.Track1, result.PaymentData.CardData.Track2);
                    string account = string.Empty;
                    if (parser.ValidTrack1)
                    {
                        account = parser.Track1PrimaryAccountNumber;
                    }
                    else if (parser.ValidTrack2)
                    {
                        account = parser.Track2PrimaryAccountNumber;
                    }
                    // No usable track means no account for the PIN request. The exception is
                    // caught below and becomes the ErrorReason.
                    if (account == string.Empty)
                    {
                        throw new Exception("Unable to parse track data");
                    }
                    result.PaymentData.PinBlock = GetPinEntry(account);
                }

                StatusChanged("Showing Processing Screen");
                ShowProcessing();

                // Device identity is attached only on success, after the processing screen has
                // been shown.
                result.PaymentData.DeviceModelNumber = ModelNumber;
                result.PaymentData.DeviceSerialNumber = SerialNumber;
                result.Errored = false;
                return result;
            }
            catch (Exception ex)
            {
                result.ErrorReason = ex.Message;
                result.Errored = true;
                return result;
            }
        }

        /// <summary>
        /// Unlike the payment flow, a credit skips the return policy, payment type and PIN steps
        /// and trusts the given card type.
        /// </summary>
        public ITerminalCardPaymentRequestResponse ProcessCardCredit(IOrder order, decimal creditAmount, CardType cardType)
        {
            TerminalCardPaymentRequestResponse result = new TerminalCardPaymentRequestResponse() { Errored = true };
            try
            {
                StatusChanged("Showing Order Details");
                if (ShowOrderDetails(order, creditAmount) == false)
                {
                    result.ErrorReason = "Cancelled during show order details";
                    return result;
                }
                result.PaymentData.CardType = cardType;

                StatusChanged("Asking for Card Swipe");
                result.PaymentData.CardData = GetCardSwipe();

                StatusChanged("Showing Processing Screen");
                ShowProcessing();

                result.PaymentData.DeviceModelNumber = ModelNumber;
                result.PaymentData.DeviceSerialNumber = SerialNumber;
                result.Errored = false;
                return result;
            }
            catch (Exception ex)
            {
                result.ErrorReason = ex.Message;
                result.Errored = true;
                return result;
            }
        }

        /// <summary>
        /// Safe to call repeatedly, because nulling _interface makes later calls no-ops, and it
        /// lets Connect be called again afterwards.
        /// </summary>
        public void Dispose()
        {
            if (_interface != null)
            {
                _interface.Dispose();
                _interface = null;
            }
        }
    }
}
