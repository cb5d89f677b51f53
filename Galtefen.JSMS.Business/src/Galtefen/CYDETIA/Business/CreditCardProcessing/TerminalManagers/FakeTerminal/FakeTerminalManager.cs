/*
 * Simulates the TEST terminal type, returning fixed data instead of talking to a device. Connect
 * sets a fixed serial and model number, which ProcessCardPayment and ProcessCardCredit copy into
 * each response. Set amounts trigger outcomes: 101.01 throws from both card methods, 101.02
 * cancels signature capture and 101.03 throws from it. Other payment amounts choose the card type
 * by range. The display, close and idle-check methods do nothing and return success where they
 * return a value.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;

namespace Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.FakeTerminal
{
    public class FakeTerminalManager : TerminalManager, ITerminalManager
    {
        public FakeTerminalManager(ITerminalConfig c)
            : base(c)
        {

        }
        public string SerialNumber { get; private set; }
        public string ModelNumber { get; private set; }

        public bool Connect()
        {
            SerialNumber = "TEST001";
            ModelNumber = "FAKETERM";
            return true;
        }

        public bool Connect(ITerminalConfig config)
        {
            SerialNumber = "TEST001";
            ModelNumber = "FAKETERM";
            return true;
        }

        public bool Close()
        {
            return true;
        }

        public bool ShowOrderDetails(IOrder oder, decimal? paymentAmount = default(decimal?))
        {
            return true;
        }

        public bool ShowReturnPolicy(decimal paymentAmount)
        {
            return true;
        }

        public bool ShowProcessing()
        {
            return true;
        }

        public CardType ShowPaymentType()
        {
            return CardType.Credit;
        }

        /// <summary>
        /// Swipe and gift-card reads return null, so callers of these two methods get no card data
        /// from this manager.
        /// </summary>
        public CardTrackDTO GetCardSwipe()
        {
            return null;
        }

        public CardTrackDTO GetGiftCardData(string message)
        {
            return null;
        }

        /// <summary>
        /// Returns the same KSN and PIN block whatever account number is passed.
        /// </summary>
        public PINDataDTO GetPinEntry(string accountNumber)
        {
            return new PINDataDTO { KSN = "1", PINBlock = "33" };
        }

        public ISignatureData GetSignatureForCash(decimal paymentTotal)
        {
            SignatureData data = new SignatureData();

            // Decimal equality ignores trailing zeros, so 101.020M also matches; Data stays null
            // on a cancelled signature.
            if (paymentTotal == 101.02M)
            {
                data.Cancelled = true;
                return data;
            }

            if (paymentTotal == 101.03M)
            {
                throw new Exception("OH MY GOD THE WORLD IS ENDING");
            }


            data.Cancelled = false;
            SetFakeSignature(data);
            return data;
        }

        public ISignatureData GetSignatureForCredit(decimal paymentTotal, string authCode)
        {

            SignatureData data = new SignatureData();
            if (paymentTotal == 101.02M)
            {
                data.Cancelled = true;
                return data;
            }

            // Same test amounts and results as GetSignatureForCash.
            if (paymentTotal == 101.03M)
            {
                throw new Exception("OH MY GOD THE WORLD IS ENDING");
            }


            data.Cancelled = false;
            SetFakeSignature(data);
            return data;
        }

        /// <summary>
        /// Encodes a blank 300x100 bitmap as BMP bytes, so callers receive a real image of non-zero
        /// length.
        /// </summary>
        private void SetFakeSignature(SignatureData data)
        {
            using (Bitmap bitmap = new Bitmap(300, 100))
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Bmp);
                data.Data = ms.ToArray();
            }
        }

        public ITerminalCardPaymentRequestResponse ProcessCardPayment(IOrder order, decimal paymentAmount, CardType? cardType)
        {
            // Checked before the ranges below, so 101.01 throws even though it lies in the Credit
            // range.
            if (paymentAmount == 101.01M)
            {
                throw new Exception("Epic Fail");
            }
            ITerminalCardPaymentRequestResponse response = new TerminalCardPaymentRequestResponse();



            // Example: 50.00 gives Gift with only Track2 set, 150.00 gives Credit with both
            // tracks, and 250.00 takes the Debit branch; negative amounts also fall into Gift.
            if (paymentAmount < 100.00M)
            {
                response.PaymentData.CardType = CardType.Gift;
                response.PaymentData.CardData.Track2 = "9961111111111111";
                response.PaymentData.PinBlock = null;
            }
            else if (paymentAmount < 200.00M)
            {
                response.PaymentData.CardType = CardType.Credit;
                response.PaymentData.PinBlock = null;
                response.PaymentData.CardData.Track1 = "B4111111111111111^CardUser/John^130110100000019301000000877000000?";
                response.PaymentData.CardData.Track2 = "4111111111111111=1301101193010877?";
            }
            else
            {
                response.PaymentData.CardType = CardType.Debit;
                response.PaymentData.PinBlock.KSN = "001";
                response.PaymentData.PinBlock.PINBlock = "1234";
                response.PaymentData.CardData.Track1 = "B4111111111111111^CardUser/John^130110100000019301000000877000000?";
                response.PaymentData.CardData.Track2 = "4111111111111111=1301101193010877?";
            }
            // These stay null unless Connect ran on this instance first.
            response.PaymentData.DeviceModelNumber = ModelNumber;
            response.PaymentData.DeviceSerialNumber = SerialNumber;
            return response;
        }

        public ITerminalCardPaymentRequestResponse ProcessCardCredit(IOrder order, decimal creditAmount, CardType cardType)
        {
            if (creditAmount == 101.01M)
            {
                throw new Exception("Epic Fail");
            }
            ITerminalCardPaymentRequestResponse response = new TerminalCardPaymentRequestResponse();

            // The card type is echoed from the caller; only Credit and Gift get track data, and
            // any other type returns with CardData left as constructed.
            response.PaymentData.CardType = cardType;
            switch (cardType)
            {
                case CardType.Credit:
                    response.PaymentData.CardData.Track1 = "B4111111111111111^CardUser/John^130110100000019301000000877000000?";
                    response.PaymentData.CardData.Track2 = "4111111111111111=1301101193010877?";
                    break;
                case CardType.Gift:
                    response.PaymentData.CardType = CardType.Gift;
                    response.PaymentData.CardData.Track2 = "9961111111111111";
                    response.PaymentData.PinBlock = null;
                    break;
            }
            response.PaymentData.DeviceModelNumber = ModelNumber;
            response.PaymentData.DeviceSerialNumber = SerialNumber;
            return response;
        }

        public void DoIdleCheck()
        {

        }
    }
}
