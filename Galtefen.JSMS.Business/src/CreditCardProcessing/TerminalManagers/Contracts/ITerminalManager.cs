/*
 * Contract for driving one payment terminal. It connects and closes the device and shows the
 * order, return policy and processing screens. It collects a card swipe, gift card data, a PIN and
 * signatures. It also runs a full card payment or credit, whose response reports errors through
 * ITerminalRequestResponse.
 */
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using System;

namespace Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts
{
    public delegate void StatusTextChangedEventDelegate(string status);

    public interface ITerminalManager
    {
        event StatusTextChangedEventDelegate StatusTextChanged;

        string SerialNumber { get; }
        string ModelNumber { get; }

        bool Connect();

        /// <summary>
        /// Marked Obsolete, so every call to this overload compiles with a warning; the
        /// parameterless Connect is the other overload.
        /// </summary>
        [Obsolete("Shouldn't be using this one")]
        bool Connect(ITerminalConfig config);

        bool Close();
        
        void CancelCurrentOperation();

        bool ShowOrderDetails(IOrder oder, decimal? paymentAmount = null);

        bool ShowReturnPolicy(decimal paymentAmount);

        bool ShowProcessing();

        CardType ShowPaymentType();
        
        CardTrackDTO GetCardSwipe();
        
        CardTrackDTO GetGiftCardData(string message);

        PINDataDTO GetPinEntry(string accountNumber);

        ISignatureData GetSignatureForCash(decimal paymentTotal);

        ISignatureData GetSignatureForCredit(decimal paymentTotal, string authCode);

        /// <summary>
        /// The card type is nullable here but required for ProcessCardCredit.
        /// </summary>
        ITerminalCardPaymentRequestResponse ProcessCardPayment(IOrder order, decimal paymentAmount, CardType? cardType);

        ITerminalCardPaymentRequestResponse ProcessCardCredit(IOrder order, decimal creditAmount, CardType cardType);

        void DoIdleCheck();
    }

    public interface ITerminalRequestResponse
    {
        bool Errored { get; }
        string ErrorReason { get; }

    }
}
