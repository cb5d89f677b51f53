/*
 * Runs card payments through a Payware processor interface: the queue in ProcessorManager calls
 * the ProcessRequest override, which sends manual-entry charges and credits to
 * ProcessManualRequest and swiped ones to ProcessSwipedRequest. The manual path validates the
 * keyed card data with CreditCardHelper and trims the customer ZIP code. The swiped path parses
 * track data with CardTrackParser and picks a processor call by card type. Each path returns a
 * PaywareTransactionResult whose error flag decides whether the request gets an error message or
 * the result, and any exception becomes an error on the request instead of escaping.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.Helper;
using Galtefen.JSMS.Business.CreditCardProcessing.ProcessorManagers.Common;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;

namespace Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware
{
    public class PaywareProcessorManager : ProcessorManager, ICardProcessorManager
    {
        public static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Every processor call goes through this; the AppSession constructor builds the real
        /// interface, while the other constructor lets a caller supply any
        /// IPaywareProcessorInterface.
        /// </summary>
        IPaywareProcessorInterface _processor = null;

        /// <summary>
        /// Chains to the interface constructor so both ways of building set _processor and log the
        /// same way.
        /// </summary>
        public PaywareProcessorManager(AppSession sess)
            : this(new PaywareProcessorInterface(sess))
        { }

        public PaywareProcessorManager(IPaywareProcessorInterface paywareProcesssor)
        {
            _processor = paywareProcesssor;
            _logger.Trace("Loaded");
        }

        /// <summary>
        /// Writes its outcome into the request instead of returning it: Errored and ErrorMessage on
        /// failure, Response on success. Every exception is caught here, so the queue's own
        /// handlers in ProcessorManager see none from this class, and a ValidationFailedException
        /// from the manual path is recorded with only its Message.
        /// </summary>
        protected override void ProcessRequest(CardProcessorRequest request)
        {
            try
            {
                PaywareTransactionResult response;

                switch (request.Type)
                {
                    case CreditCardProcessRequestType.ManualCharge:
                    case CreditCardProcessRequestType.ManualCredit:
                        response = ProcessManualRequest(request);
                        break;
                    case CreditCardProcessRequestType.SwipedCharge:
                    case CreditCardProcessRequestType.SwipedCredit:
                        response = ProcessSwipedRequest(request);
                        break;
                    default:
                        // Any other request type ends up here and is reported through the catch
                        // below as an error on the request.
                        throw new InvalidOperationException("Unsupported Request Typpe");
                }

                if (response.Errored)
                {
                    request.Errored = true;
                    request.ErrorMessage = response.ErrorMessage;
                }
                else
                {
                    request.Response = response;
                }
            }
            catch (Exception ex)
            {
                request.Errored = true;
                request.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// A swiped card needs at least one track that CardTrackParser accepts. The cardholder name
        /// comes only from a valid track 1. The track string sent to the processor is the raw track
        /// 2 when it parsed, otherwise the raw track 1, and with neither the request fails with No
        /// Track Data.
        /// </summary>
        private PaywareTransactionResult ProcessSwipedRequest(CardProcessorRequest request)
        {
            PaywareTransactionResult response = null;
            string name = "";
            string track2 = "";

            CardTrackParser tp = new CardTrackParser();
            tp.ParseTrackData(request.SwipedPaymentData.CardData.Track1, request.SwipedPaymentData.CardData.Track2);

            if (tp.ValidTrack1)
            {
                name = tp.Track1CardHolderName;
            }

            if (tp.ValidTrack2)
            {
                track2 = tp.Track2;
            }
            else if (tp.ValidTrack1)
            {
                track2 = tp.Track1;
            }
            else
            {
                throw new InvalidOperationException("No Track Data");
            }




            // Charges support credit and debit cards, and debit also sends the KSN and PIN block
            // from the swipe data. Swiped credits support only credit cards, and any other card
            // type throws.
            if (request.Type == CreditCardProcessRequestType.SwipedCharge)
            {

                switch (request.SwipedPaymentData.CardType)
                {

                    case Interfaces.DTO.v11.CardType.Credit:
                        response = _processor.ProcessCreditCardSaleSwipe(track2,
                                request.Amount,
                                request.Order.OrderId.ToString(),
                                request.SwipedPaymentData.DeviceModelNumber,
                                request.SwipedPaymentData.DeviceSerialNumber
                                ,name);
                        break;
                    case Interfaces.DTO.v11.CardType.Debit:
                        response = _processor.ProcessDebitCardSaleSwipe(track2,
                                request.SwipedPaymentData.PinBlock.KSN, request.SwipedPaymentData.PinBlock.PINBlock,
                                request.Amount,
                                request.Order.OrderId.ToString(),
                                request.SwipedPaymentData.DeviceModelNumber,
                                request.SwipedPaymentData.DeviceSerialNumber
                                ,name);
                        break;
                    default:
                        throw new InvalidOperationException("Unsupported Card Type");
                }
            }
            else if (request.Type == CreditCardProcessRequestType.SwipedCredit)
            {
                if (request.SwipedPaymentData.CardType == Interfaces.DTO.v11.CardType.Credit)
                {
                    response = _processor.ProcessCreditCardCreditSwiped(track2,
                            request.Amount,
                            request.Order.OrderId.ToString(),
                            request.SwipedPaymentData.DeviceModelNumber,
                            request.SwipedPaymentData.DeviceSerialNumber,
                            name);
                }
                else
                {
                    throw new InvalidOperationException("Unsupported Card Type");
                }
            }

            return response;
        }

        /// <summary>
        /// Keyed card data is validated before any processor call, so a card that fails
        /// CreditCardHelper.Validate never reaches the processor; the thrown
        /// ValidationFailedException carries the errors. A charge also sends the street address,
        /// trimmed ZIP and customer name, while a credit sends only the card, amount and order id.
        /// </summary>
        private PaywareTransactionResult ProcessManualRequest(CardProcessorRequest request)
        {
            PaywareTransactionResult response;

            CreditCardHelper cc = new CreditCardHelper();
            cc.ccNumber = request.ManualCardData.AccountNumber;
            cc.ccCVV2 = request.ManualCardData.Cvv;
            cc.ccExpMonth = request.ManualCardData.ExpirationMonth;
            cc.ccExpYear = request.ManualCardData.ExpirationYear;

            ValidationErrors validation = cc.Validate();
            if (validation.Count > 0)
            {
                throw new ValidationFailedException(validation);
            }

            if (request.Type == CreditCardProcessRequestType.ManualCharge)
            {
                response = _processor.ProcessCreditCardSaleManual(cc, request.Amount,
                    request.Order.OrderId.ToString(),
                    request.Order.CustomerStreetAddress,
                    FormatCustomerZipCode(request.Order.CustomerZipCode),
                    request.Order.CustomerName);
            }
            else
            {
                response = _processor.ProcessCreditCardCreditManual(cc, request.Amount, request.Order.OrderId.ToString());
            }

            return response;
        }

        /// <summary>
        /// Keeps the first five characters, so 12345-6789 becomes 12345. Null, or anything shorter
        /// than five characters, becomes an empty string instead of being passed through.
        /// </summary>
        public string FormatCustomerZipCode(string original)
        {
            if (original != null)
            {
                if (original.Length >= 5)
                {
                    return original.Substring(0, 5);
                }
            }
            return "";
        }

        private void UpdateRequest(CardProcessorRequest request, ITransactionResult results)
        {
        }
    }
}
