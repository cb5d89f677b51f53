/*
 * Takes a card payment for an invoice on a Verifone Point terminal. It validates the request,
 * creates a payment record, locks the terminal through the coordinator and starts a session. It
 * then sends a capture command built by the mapper, and on success copies the response into the
 * payment, posts it and commits. Progress is reported by writing StatusMessage on both the request
 * and the device lock. Failures surface as exceptions, and request.Success is set only when the
 * whole path completes.
 */
using System;
using Amazon.CloudFront.Model;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Galtefen.JSMS.Business.Services.Verifone.Coordinator;
using Galtefen.Verifone.DeviceInterface.Commands;
using Galtefen.Verifone.DeviceInterface.Responses;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors.VerifonePoint
{
    public class VerifonePointPaymentProcessor : PaymentProcessor
    {
        private IInvoiceRepositoryForProcessor _repository;
        private IDeviceCoordinatorService _deviceCoordinator;
        private ITerminalRequestMapper _mapper;

        public VerifonePointPaymentProcessor(IInvoiceRepositoryForProcessor repository, IDeviceCoordinatorService deviceCoordinator, ITerminalRequestMapper mapper)
        {

            _repository = repository;
            _deviceCoordinator = deviceCoordinator;
            _mapper = mapper;
        }

        public override void ProcessPaymentRequest(InvoicePaymentProcessRequestDto request)
        {
            // Only terminal requests with a nonzero TerminalId are accepted.
            if (request.ProcessMethodType != ProcessMethodTypeEnum.Terminal)
            {
                throw new Exception("Invalid method type");
            }
            if (request.TerminalId==0)
            {
                throw new InvalidArgumentException("Request Terminal Id is 0");
            }

            // The payment is created before the terminal is locked, so it exists even when locking
            // or capture fails.
            var paymentModel = _repository.CreateNewPaymentForInvoice(request.InvoiceId);
            request.StatusMessage = "Prepping Terminal";
            // The coordinator returns null when the terminal cannot be locked. Disposing the lock
            // at the end of the using block releases the terminal.
            using (var deviceLock = _deviceCoordinator.GetTerminalLock(request.TerminalId))
            {
                if (deviceLock == null)
                {
                    throw new Exception("Terminal Busy/Not Available");
                }

                request.StatusMessage = deviceLock.StatusMessage = "Processing Payment (Starting Session)";
                var startSessionCommand = new StartSessionCommand
                {
                    Invoice = paymentModel.Invoice.id.ToString("D"),
                    Lane = request.TerminalId,
                    SwipeAhead = false
                };
                // Result blocks until the terminal answers, and the session's invoice value is the
                // invoice id as a hyphenated GUID string.
                var sessionStartResponse = deviceLock.CommandInterface.StartSession(startSessionCommand).Result;

                if (!sessionStartResponse.Success())
                {                        
                    throw new Exception($"Unable to start session with terminal {request.TerminalId}, is it in use?");
                }

                // The finally block finishes the session whether capture succeeds or throws, but
                // only after the session has started.
                try
                {
                    request.StatusMessage = deviceLock.StatusMessage = "Processing Payment";
                    ITransactionResponse response = null;
                    // Only Capture requests are handled, and any other type throws
                    // NotSupportedException.
                    if (request.RequestType == RequestTypeEnum.Capture)
                    {
                        var requestCommand = _mapper.CaptureRequestCommandFromRequest(request);
                        response = deviceLock.CommandInterface.TransactionCapture(requestCommand).Result;
                    }
                    else
                    {
                        throw new NotSupportedException("this");
                    }

                    // The response is mapped, posted and committed only on success; otherwise its
                    // Result and ResponseText form the exception message.
                    if (response.Success())
                    {
                        _mapper.TransactionCaptureResponseToPayment(response, paymentModel);
                        paymentModel.Post();
                        _repository.CommitChanges();
                        request.NewPaymentId = paymentModel.id;
                    }
                    else
                    {
                        throw new Exception("Result=" + response.Result + " / " + response.ResponseText);
                    }
                }
                finally
                {
                    var finishSessionResponse = deviceLock.CommandInterface.FinishSession().Result;
                }
            }

            request.Success = true;
        }
    }
}
