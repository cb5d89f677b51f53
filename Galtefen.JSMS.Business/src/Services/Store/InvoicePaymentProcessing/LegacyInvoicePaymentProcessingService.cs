/*
 * Serves the older PaymentProcessRequestDTO interface on top of the queued
 * InvoicePaymentRequestProcessingService. BeginProcessing loads a payment that already exists,
 * copies its details into a new InvoicePaymentProcessRequestDto under the caller's Gid, and queues
 * it. GetRequestStatus maps the queued status to RequestState. GetCompletedRequest collects the
 * finished request and reports it with the payment and invoice gids. Failures in BeginProcessing
 * and GetCompletedRequest come back in the result's error fields rather than as exceptions.
 */
using static Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.Module;
using Galtefen.JSMS.Business.Interfaces.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors;
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{

    public class LegacyInvoicePaymentProcessingService : IPaymentProcessingService
    {
        private PaymentProcessRequestDTO _request;
        private readonly IAppSession _appSession;
        private IInvoicePaymentRequestProcessingService _paymentProcessingService;
        private IInvoiceRepositoryForProcessor _repo;

        public LegacyInvoicePaymentProcessingService(IAppSession appSession, 
            IInvoicePaymentRequestProcessingService paymentRequestProcessingService,
            IInvoiceRepositoryForProcessor repo)
        {
            _appSession = appSession;
            _paymentProcessingService = paymentRequestProcessingService;
            _repo = repo;
        }

        /// <summary>
        /// Guards GetRequestStatus and CancelProcessingRequest for this instance only; it does not
        /// coordinate with the worker threads that update request status.
        /// </summary>
        private object myLock = new object();



        public IEnumerable<CreditCardTerminalDTO> GetTerminalStatus()
        {
            return null;
        }

        public UpdateItemResultsDTO BeginProcessing(PaymentProcessRequestDTO legacyRequest)
        {
            var result = new UpdateItemResultsDTO();
            // The input's error fields are cleared; the outcome is reported in the returned
            // result.
            legacyRequest.ErrorMessage = null;
            legacyRequest.Errored = false;

            try
            {
                //Need to convert the legacy request to a modern request
                var modernRequest = new InvoicePaymentProcessRequestDto();

                var existingPayment = _repo.GetInvoicePayment(legacyRequest.PaymentGid);

                // The modern request points at this existing payment, flagged
                // NewPaymentAlreadyCreated, instead of describing a new one.
                modernRequest.InvoiceId = existingPayment.Invoice.id;
                modernRequest.NewPaymentId = existingPayment.id;
                modernRequest.NewPaymentAlreadyCreated = true;
                modernRequest.Amount = existingPayment.amount;


                //process request
                switch (legacyRequest.ProcessRequestType)
                {
                    case PaymentProcessRequestDTO.PaymentProcessRequestType.JustPost:
                        modernRequest.ProcessMethodType = ProcessMethodTypeEnum.Internal;
                        break;
                    case PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalCardPayment:
                        modernRequest.ProcessMethodType = ProcessMethodTypeEnum.Terminal;
                        break;
                    case PaymentProcessRequestDTO.PaymentProcessRequestType.ManualCardPayment:
                        // Plain manual card payments become ManualCard, which ProcessRequest
                        // finishes without doing any work. Gift cards are switched to Internal and
                        // carry the legacy serial as the card number.
                        modernRequest.ProcessMethodType = ProcessMethodTypeEnum.ManualCard;

                        if (legacyRequest.CardType.HasValue)
                        {
                            if (legacyRequest.CardType.Value == CardType.Gift)
                            {
                                modernRequest.ProcessMethodType = ProcessMethodTypeEnum.Internal;

                                modernRequest.GiftCardPaymentInfo = new GiftCardPaymentInfo()
                                {
                                    CardNumber = legacyRequest.GiftCardSerial,
                                    GiftCardType = GiftCardServices.Charm
                                };
                            }
                        }
                        break;
                    case PaymentProcessRequestDTO.PaymentProcessRequestType.SwipedCardPayment:
                    case PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalPaymentSign:
                    case PaymentProcessRequestDTO.PaymentProcessRequestType.TerminalGiftCardActivationSwipe:
                    // These types throw; the catch below returns an errored result, and nothing is
                    // queued.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                if (existingPayment.method.HasValue)
                {
                    modernRequest.MethodType = existingPayment.method.Value;
                }
                else
                {
                    // A payment without a method is rejected here, before anything is queued.
                    throw new InvalidOperationException("Existing payment has no method");
                }

                modernRequest.OtherTypeId = existingPayment.otherType?.id;

                // Always Capture, whatever the sign of the payment amount.
                modernRequest.RequestType = RequestTypeEnum.Capture;
                modernRequest.cpAmountTendered = existingPayment.cpAmountTendered;
                modernRequest.cpChangeDue = existingPayment.cpChangeDue;
                modernRequest.ExtCreditCardTransactionNumber = existingPayment.ccpProcessorTransactionId;
                modernRequest.ExtCreditCardAuthorizationNumber = existingPayment.ccpApprovalCode;
                modernRequest.ExtCreditCardTypeId = (int) existingPayment.creditCardType;
                // Reusing the legacy Gid lets the caller poll and collect with the gid it already
                // holds; the same value is returned below.
                modernRequest.Gid = legacyRequest.Gid;

                _paymentProcessingService.QueueRequest(modernRequest);

                result.paymentRequestGuid = modernRequest.Gid;
                result.errored = false;
                return result;
            }
            catch (Exception e)
            {
                result.errorMessage = e.Message;
                result.errored = true;
            }

            return result;
        }

        public void CancelProcessingRequest(Guid gid)
        {
            lock (myLock)
            {
                //nothing to do
            }
        }

        
        /// <summary>
        /// Returns null when the gid is unknown or its request has already been collected.
        /// </summary>
        public RequestStatusDTO GetRequestStatus(Guid gid)
        {
            lock (myLock)
            {
                var modernRequestStatuDto = _paymentProcessingService.GetRequestStatus(gid);

                if (modernRequestStatuDto == null)
                {
                    return null;
                }

                RequestStatusDTO d = new RequestStatusDTO();
                switch (modernRequestStatuDto.Status)
                {
                    case InvoicePaymentProcessRequestDto.RequestStatus.Pending:
                        d.State = RequestState.Pending;
                        break;
                    case InvoicePaymentProcessRequestDto.RequestStatus.Processing:
                        d.State = RequestState.Processing;
                        break;
                    case InvoicePaymentProcessRequestDto.RequestStatus.Processed:
                        d.State = RequestState.Completed;
                        break;
                    default:
                        // An unmapped status throws out of this method, because nothing here
                        // catches it.
                        throw new ArgumentOutOfRangeException();
                }

                d.StatusMessage = modernRequestStatuDto.StatusMessage;
                return d;
            }

        }

        public void DeleteCompletedRequest()
        {
            _request = null;
        }

        public PaymentProcessRequestDTO GetCompletedRequest(Guid gid)
        {
            try
            {
                // The repository read below runs inside this unit of work.
                using (_appSession.BeginUnitOfWork())
                {
                    // Returns null when the request is unknown or still running; that null is
                    // passed through, while failures come back as an errored result.
                    var modernRequest = _paymentProcessingService.GetCompletedRequest(gid);

                    if (modernRequest == null)
                    {
                        return null;
                    }

                    // NewPaymentId was set by BeginProcessing to the existing payment's id, so
                    // this reloads the same payment.
                    var modernPayment = _repo.GetInvoicePayment(modernRequest.NewPaymentId);

                    return new PaymentProcessRequestDTO()
                    {
                        InvoiceGid = modernPayment.Invoice.gid,
                        PaymentGid = modernPayment.gid,
                        Errored = !modernRequest.Success,
                        ErrorMessage = modernRequest.ErrorMessage
                    };

                }
            }
            catch (Exception e)
            {
                // By this point the queue may already have removed the request, so after a
                // repository failure a later call for the same gid returns null.
                return new PaymentProcessRequestDTO()
                {
                    Errored = true,
                    ErrorMessage = e.Message
                };
            }
        }
    }
}
