/*
 * Tracks invoice payment requests in memory, keyed by Gid, and runs each one on a thread-pool
 * thread. QueueRequest marks a request Pending, stores it and queues ProcessRequest.
 * ProcessRequest marks it Processing, hands it to a processor chosen by ProcessMethodType, and
 * always ends by marking it Processed. Callers poll GetRequestStatus, then collect the finished
 * request once with GetCompletedRequest. The dictionary and the request objects are shared between
 * the polling callers and the worker threads.
 */
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{
    public class InvoicePaymentRequestProcessingService: IInvoicePaymentRequestProcessingService
    {
        private readonly ConcurrentDictionary<Guid,InvoicePaymentProcessRequestDto> _requests = new ConcurrentDictionary<Guid, InvoicePaymentProcessRequestDto>();

        public void ProcessRequest(InvoicePaymentProcessRequestDto request)
        {
            // The outcome is reset before dispatch, so a processor must set Success itself to
            // report success; a processor that throws leaves Success false.
            request.Status = InvoicePaymentProcessRequestDto.RequestStatus.Processing;
            request.BeginProcessingTime = DateTime.Now;
            request.Success = false;
            request.ErrorMessage = "Not Set";
            
            try
            {
                switch (request.ProcessMethodType)
                {
                    case ProcessMethodTypeEnum.Internal:
                        var p = ServiceLocator.Resolve<InternalPaymentProcessor>();
                        p.ProcessPaymentRequest(request);
                        break;
                    case ProcessMethodTypeEnum.Terminal:
                        ServiceLocator.Resolve<Processors.VerifonePoint.VerifonePointPaymentProcessor>().ProcessPaymentRequest(request);
                        break;
                    // ManualCard and RefPayment do no work here, so they end Processed with
                    // Success still false and the initial message.
                    case ProcessMethodTypeEnum.ManualCard:
                    case ProcessMethodTypeEnum.RefPayment:
                        break;
                    default:
                        // An unknown method type throws here; the catch below turns it into the
                        // error message, so the request still ends Processed.
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception e)
            {
                // Exceptions are recorded on the request and not rethrown, because this runs on a
                // thread-pool thread where an unhandled exception would end the process.
                request.ErrorMessage = e.Message;
                request.Success = false;
            }
            finally
            {
                // This runs on every path, so a poller waiting for Processed sees it even after a
                // failure.
                request.Status = InvoicePaymentProcessRequestDto.RequestStatus.Processed;
                request.DoneProcessingTime = DateTime.Now;
            }


        }

        /// <summary>
        /// Adapts ProcessRequest to the object-typed thread-pool callback.
        /// </summary>
        private void ProcessRequestThread(object request) => ProcessRequest(request as InvoicePaymentProcessRequestDto);

        public void QueueRequest(InvoicePaymentProcessRequestDto request)
        {
            request.Status = InvoicePaymentProcessRequestDto.RequestStatus.Pending;
            request.QueuedTime = DateTime.Now;
            // With a duplicate Gid, TryAdd keeps the request already stored; the new request is
            // still processed but cannot be found by a lookup.
            _requests.TryAdd(request.Gid, request);
            // The request is stored before it is queued, so a status lookup finds it as soon as
            // the worker can start.
            ThreadPool.QueueUserWorkItem(ProcessRequestThread, request);

        }

        public InvoicePaymentProcessRequestStatusDto GetRequestStatus(Guid gid)
        {
            if (_requests.TryGetValue(gid, out var r))
            {
                return new InvoicePaymentProcessRequestStatusDto()
                {
                    Gid = gid,
                    Status = r.Status,
                    StatusMessage = r.StatusMessage
                };
            }

            // Null covers both an unknown gid and a request that has already been collected.
            return null;
        }

        public InvoicePaymentProcessRequestDto GetCompletedRequest(Guid gid)
        {
            if (_requests.TryGetValue(gid, out var r))
            {
                if (r.Status == InvoicePaymentProcessRequestDto.RequestStatus.Processed)
                {
                    // Removing the entry makes collection one-shot; if two callers race, only the
                    // one whose TryRemove succeeds gets the request.
                    if (_requests.TryRemove(gid, out r))
                    {
                        return r;
                    }
                }
            }

            return null;

        }
    }
}
