/*
 * Carries out one payment request per instance, from loading the invoice payment to posting it.
 * ProcessPayment opens a unit of work and stores it in _uow. BeginPaymentProcess then loads and
 * validates _payment, or for a gift card activation swipe only reads the card's serial. The
 * request type then picks a path: a terminal swipe followed by the card processor, manual card
 * data sent to the card processor, a direct post, or signature capture. _uow, _payment and
 * _processorRequest are set by earlier steps and read by later ones, so the private methods work
 * only after ProcessPayment has set _uow and BeginPaymentProcess has run. Processor declines are
 * reported through the request DTO's Errored and ErrorMessage rather than thrown.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using static Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Module;
using Galtefen.JSMS.Business.CreditCardProcessing.Helper;
using Galtefen.JSMS.Business.CreditCardProcessing.PayWare;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Interfaces.Common;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using CreditCardType = Galtefen.JSMS.Business.Interfaces.Common.CreditCardType;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

using Exception = System.Exception;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{
    public class InvoicePaymentProcessor
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        private ITerminalManager _terminalManager;
        private ICardProcessorManager _cardManager;
        private ICardProcessorManager _giftCardManager;
        private AppSession _appSession;
        private PaymentProcessRequestDTO _request;
        private UnitOfWork _uow;
        private InvoicePayment _payment;
        private CardProcessorRequest _processorRequest;

        public InvoicePaymentProcessor(AppSession appSession, ITerminalManager terminalManager,
             ICardProcessorManager cardManager, PaymentProcessRequestDTO request)
        {
            _terminalManager = terminalManager;
            _cardManager = cardManager;
            _giftCardManager = cardManager;
            _appSession = appSession;
            _request = request;
        }

        /// <summary>
        /// Queries through _uow, so it must run inside the using block in ProcessPayment. On
        /// success _payment is non-null for every request type except the activation swipe.
        /// </summary>
        private void BeginPaymentProcess()
        {
            // No payment is loaded on this path, so _payment stays null. ProcessPayment checks for
            // that before its gift card posting step.
            if (_request.ProcessRequestType == PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalGiftCardActivationSwipe)
            {
                var giftCardData = _terminalManager.GetGiftCardData("Activating");
                // The track 2 data becomes the request's GiftCardSerial, which is the only output
                // of an activation swipe.
                _request.GiftCardSerial = giftCardData.Track2;
            }
            else
            {
                _logger.Trace("Grabbing Payment");
                _payment = _uow.Query<InvoicePayment>().FirstOrDefault(ip => ip.gid == _request.PaymentGid);
                if(_payment == null)
                {
                    throw new Exception(string.Format("Unable to find payment with gid: {0}", _request.PaymentGid));
                }
                // Rejects a payment gid that exists but belongs to a different invoice than the
                // one in the request.
                if (_payment.Invoice.gid != _request.InvoiceGid)
                {
                    throw new Exception("Payment invoice Gid does not match request");
                }
                _logger.Trace("Payment found, Guid = {0}", _payment.gid);
                ValidationErrors validationErrors;
                _logger.Trace("Validating");
                // Signature capture only checks that the payment may take a signature. Every other
                // type must also pass the invoice's posting validation, called with false.
                if (_request.ProcessRequestType == PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalPaymentSign)
                {
                    validationErrors = _payment.ValidatePaymentOkToCaptureSignature();
                }
                else
                {
                    validationErrors = _payment.ValidatePaymentOkToProcess();
                    validationErrors.AddRange(_payment.Invoice.ValidateForPosting(false));
                }
                // Any validation error aborts here, before the terminal or the card processor is
                // contacted.
                if (validationErrors.Count() > 0)
                {
                    _logger.Trace("Failed validating to process");
                    throw new Framework.Services.Base.ValidationFailedException(validationErrors);
                }
            }
        }

        /// <summary>
        /// Opens one unit of work for the whole request and commits it once after the request
        /// type's work, then a second time if the invoice can post gift cards. A gift card
        /// activation swipe only reads the card serial, so the switch does no further work for it.
        /// </summary>
        public void ProcessPayment()
        {
            _logger.Trace("Processing Payment Request");
            // The same unit of work is stored in _uow for the private methods. The using block
            // disposes it even when a step throws, and a throw skips both CommitChanges calls
            // below.
            using (UnitOfWork uow = _uow = _appSession.BeginUnitOfWork())
            {
                BeginPaymentProcess();
                switch (_request.ProcessRequestType)
                {
                    case PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalCardPayment:
                        // Send the Terminal to swipe the card.
                        ProcessTerminalCardPaymentRequest();
                        // _processorRequest is set only when the swipe returned a credit or debit
                        // card. A gift card swipe leaves it null, so that payment is posted
                        // directly.
                        if (_processorRequest != null)
                        {
                            ProcessWithCardProcessor();
                        }
                        else
                        {
                            if (_payment.method == InvoicePayment.InvoicePaymentMethodType.giftCertificate)
                            {
                                _payment.Post();
                            }
                            else
                            {
                                throw new Exception("NO Processor request and no gift cert?");
                            }
                        }
                        break;

                    case PaymentProcessRequestDTO.PaymentProcessRequestType.JustPost:
                        _payment.Post();
                        break;

                    case PaymentProcessRequestDTO.PaymentProcessRequestType.ManualCardPayment:
                        // The card data comes from the payment itself. A credit-type payment
                        // switches the request to ManualCredit, and any other type keeps whatever
                        // type GetNewRequest assigned.
                        _processorRequest = _cardManager.GetNewRequest(_payment.GetCardData());
                        if (_payment.type == InvoicePayment.InvoicePaymentType.credit)
                        {
                            _processorRequest.Type = CreditCardProcessRequestType.ManualCredit;
                        }
                        _processorRequest.Amount = _payment.amount;
                        _processorRequest.Order = _payment.Invoice;
                        ProcessWithCardProcessor();
                        break;

                    case PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalPaymentSign:
                        ProcessTerminalSignPaymentRequest();
                        break;

                    case PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalGiftCardActivationSwipe:
                        break;

                    default:
                        throw new System.InvalidOperationException("Unkown request type");
                }

                // Also runs when the processor reported an error on the request, so fields set
                // before the failure are saved.
                _uow.CommitChanges();

                // Gift card posting happens only after the first commit. Its changes and the
                // invoice re-check are committed separately. The null checks cover the activation
                // swipe, where no payment was loaded.
                if (_payment != null && _payment.Invoice != null && _payment.Invoice.CanPostGiftCards())
                {
                    _payment.Invoice.PostGiftCards();
                    _payment.Invoice.CheckAndPostInvoice(false);
                    _uow.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Sends _processorRequest and blocks until it is handled, then fetches the stored result
        /// by the request's Gid. On error the message is copied to the request DTO and the payment
        /// is neither marked processed nor posted. On success the response codes and raw data are
        /// copied onto the payment and it is posted.
        /// </summary>
        private void ProcessWithCardProcessor()
        {
            if (_cardManager != null)
            {
                _logger.Trace("Passing to processor");
                _cardManager.EnqueueAndWait(_processorRequest);
                var theNewRequest = _cardManager.GetRequestResults(_processorRequest.Gid);
                var response = theNewRequest.Response;
                if (theNewRequest.Errored)
                {
                    _request.Errored = true;
                    _request.ErrorMessage = theNewRequest.ErrorMessage;
                }
                else
                {
                    _payment.processed = true;
                    _payment.ccpApprovalCode = response.AuthorizationCode;
                    _payment.ccpProcessorTransactionId = response.TransactionRoutingId;
                    _payment.ccpNetworkId = response.NetworkId;
                    _payment.ccpTraceCode = response.TraceCode;
                    _payment.ccpAvsCheckCode = response.AvsCheckCode;
                    _payment.ccpCvvCheckCode = response.CvvCheckCode;
                    // A missing card type, or one outside these five, leaves
                    // _payment.creditCardType unchanged.
                    if(response.CreditCardType.HasValue)
                    {
                        switch (response.CreditCardType.Value)
                        {
                            case CreditCardType.Visa:
                                _payment.creditCardType = CreditCardHelper.CreditCardType.visa;
                                break;
                            case CreditCardType.MasterCard:
                                _payment.creditCardType = CreditCardHelper.CreditCardType.masterCard;
                                break;
                            case CreditCardType.AmericanExpress:
                                _payment.creditCardType = CreditCardHelper.CreditCardType.amex;
                                break;
                            case CreditCardType.DinersClub:
                                _payment.creditCardType = CreditCardHelper.CreditCardType.dinersClub;
                                break;
                            case CreditCardType.Discover:
                                _payment.creditCardType = CreditCardHelper.CreditCardType.discover;
                                break;
                        }
                    }
                    _payment.ccpProcessorResponseData = response.ResponseRawData;
                    _payment.Post();
                }
            }
            else
            {
                // Thrown before anything is sent, so nothing reaches the processor without a
                // manager.
                throw new Exception("CardManager is null");
            }
        }

        /// <summary>
        /// Reads the card on the terminal and copies masked card details onto the payment. For
        /// credit and debit cards it builds _processorRequest. For gift cards it attaches the
        /// certificate data instead, and in both cases it sets the payment method from the card
        /// type. The terminal is closed on every exit.
        /// </summary>
        private void ProcessTerminalCardPaymentRequest()
        {
            _logger.Trace("Connecting To Terminal");
            try
            {
                var ccInterfaceConfig = _appSession.settings.system.getSetting<paywareInterfaceConfig>("cci.paywareInterface");
                // With creditCardOnly set the terminal is asked for a credit card. Otherwise
                // CardType stays null and is passed unchanged to ProcessCardPayment.
                if (ccInterfaceConfig.creditCardOnly)
                {
                    _request.CardType = CardType.Credit;
                }
                else
                {
                    _request.CardType = null;
                }

                _terminalManager.Connect();
                
                ITerminalCardPaymentRequestResponse cr;
                if (_payment.type == InvoicePayment.InvoicePaymentType.payment)
                {
                    cr = _terminalManager.ProcessCardPayment(_payment.Invoice, _payment.amount, _request.CardType);
                }
                else
                {
                    // The credit call needs a concrete card type, so a null left by the config
                    // step becomes Credit.
                    if (!_request.CardType.HasValue)
                    {
                        _request.CardType = CardType.Credit;
                    }
                    cr = _terminalManager.ProcessCardCredit(_payment.Invoice, _payment.amount, _request.CardType.Value);
                }
                if (cr.Errored)
                {
                    throw new Exception(cr.ErrorReason);
                }
                // Set as soon as the terminal reports success, whatever card type it returned.
                _payment.ccpSwiped = true;

                if (cr.PaymentData.CardType == CardType.Credit || cr.PaymentData.CardType == CardType.Debit)
                {
                    CardTrackParser ctp = new CardTrackParser();
                    ctp.ParseTrackData(cr.PaymentData.CardData.Track1, cr.PaymentData.CardData.Track2);
                    // Track 1 is tried first because only it supplies the cardholder name. If
                    // neither track parses, the card fields are left unset, but the processor
                    // request is still built.
                    if (ctp.ValidTrack1)
                    {
                        _payment.ccpCardHolderName = ctp.Track1CardHolderName.Trim();
                        _payment.ccpCreditCardNumberOnlyLast4digits = ctp.Track1PrimaryAccountNumber.Substring(ctp.Track1PrimaryAccountNumber.Length - 4);
                        // Keeps the first six and last four digits. For example, 1234567890123456
                        // is stored as 123456******3456.
                        _payment.ccpCreditCardNumber = ctp.Track1PrimaryAccountNumber.Substring(0, 6) + "******" + _payment.ccpCreditCardNumberOnlyLast4digits;
                        // D2 pads to two digits, so a year or month of 7 is stored as "07".
                        _payment.ccpCreditCardExpYear = ctp.Track1ExpirationYear.ToString("D2");
                        _payment.ccpCreditCardExpMonth = ctp.Track1ExpirationMonth.ToString("D2");
                    }
                    else if (ctp.ValidTrack2)
                    {
                        
                        _payment.ccpCreditCardNumberOnlyLast4digits = ctp.Track2PrimaryAccountNumber.Substring(ctp.Track2PrimaryAccountNumber.Length - 4);
                        _payment.ccpCreditCardNumber = ctp.Track2PrimaryAccountNumber.Substring(0, 6) + "******" + _payment.ccpCreditCardNumberOnlyLast4digits;
                        _payment.ccpCreditCardExpYear = ctp.Track2ExpirationYear.ToString("D2");
                        _payment.ccpCreditCardExpMonth = ctp.Track2ExpirationMonth.ToString("D2");
                    }

                    // The request is built from the terminal's payment data, not from the masked
                    // fields above, and its charge or credit type follows the payment type.
                    _processorRequest = _cardManager.GetNewRequest(cr.PaymentData);
                    _processorRequest.Order = _payment.Invoice;
                    _processorRequest.Amount = _payment.amount;
                    if (_payment.type == InvoicePayment.InvoicePaymentType.payment)
                    {
                        _processorRequest.Type = CreditCardProcessRequestType.SwipedCharge;
                    }
                    else
                    {
                        _processorRequest.Type = CreditCardProcessRequestType.SwipedCredit;
                    }
                }
                else if (cr.PaymentData.CardType == CardType.Gift)
                {
                    // Look for a gift card, and if so, load the payment with it..
                    if (cr.PaymentData.CardData.Track2.StartsWith("60"))
                    {
                        _payment.GiftCertificateNumber = cr.PaymentData.CardData.Track2;
                        _payment.GiftCertificateTypeId = GiftCardServices.ProfitPlus;
                    }
                    else
                    {
                        GiftCertificate gift = _payment.Session.Query<GiftCertificate>().FirstOrDefault(g => g.serialNumber == cr.PaymentData.CardData.Track2);
                        if (gift == null)
                        {
                            throw new Exception(string.Format("Unable to find GC with {0}", cr.PaymentData.CardData.Track2));
                        }
                        else
                        {
                            _payment.giftCertifiate = gift;
                        }
                        _payment.ccpCreditCardNumber = cr.PaymentData.CardData.Track2;
                    }
                }
                // The method is set only after the card-specific fields above. For an unrecognised
                // card type those fields may already be changed when the exception is thrown.
                switch (cr.PaymentData.CardType)
                {
                    case CardType.Credit:
                        _payment.method = InvoicePayment.InvoicePaymentMethodType.creditCard;
                        break;

                    case CardType.Debit:
                        _payment.method = InvoicePayment.InvoicePaymentMethodType.debitCard;
                        break;

                    case CardType.Gift:
                        _payment.method = InvoicePayment.InvoicePaymentMethodType.giftCertificate;
                        break;

                    default:
                        throw new Exception(string.Format("Unknown Card Type returned from terminal."));
                }
               
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs after success and after any exception, so the terminal connection never
                // stays open past this call.
                _terminalManager.Close();
            }
        }

        /// <summary>
        /// Prompts on the terminal for a signature. Card and gift certificate payments show the
        /// approval code, and every other method uses the cash prompt. A cancelled prompt or empty
        /// signature data throws before anything is stored. Otherwise the signature is saved as an
        /// InvoicePaymentImage and committed here, and ProcessPayment commits once more afterwards.
        /// </summary>
        private void ProcessTerminalSignPaymentRequest()
        {
            _logger.Trace("Connecting To Terminal");
            try
            {
                _terminalManager.Connect();
                ISignatureData signature;
                if (_payment.method == InvoicePayment.InvoicePaymentMethodType.creditCard
                    || _payment.method == InvoicePayment.InvoicePaymentMethodType.debitCard
                    || _payment.method == InvoicePayment.InvoicePaymentMethodType.giftCertificate)
                    signature = _terminalManager.GetSignatureForCredit(_payment.amount, _payment.ccpApprovalCode);
                else
                    signature = _terminalManager.GetSignatureForCash(_payment.amount);
                if (signature.Cancelled)
                {
                    throw new Exception("Operation Cancelled");
                }
                if (signature.Data == null || signature.Data.Length == 0)
                {
                    throw new Exception("No Signature");
                }
                _payment.sigCaptured = true;
                // The image is created in the session the payment was loaded from, which is _uow.
                // The commit below therefore saves the image and the sigCaptured flag together.
                InvoicePaymentImage img = new InvoicePaymentImage(_payment.Session);
                img.isSignature = true;
                img.image = ImageHelper.ConvertByteArrayToImage(signature.Data);
                img.invoicePayment = _payment;
                _uow.CommitChanges();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                _terminalManager.Close();
            }

        }


    }
}
