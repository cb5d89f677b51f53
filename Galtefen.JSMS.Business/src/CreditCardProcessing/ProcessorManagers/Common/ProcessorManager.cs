/*
 * Base class for card processor managers that runs requests through a queue: EnqueueRequest
 * processes them in the background on the thread pool, EnqueueAndWait on the caller's thread, and
 * subclasses supply the work by overriding ProcessRequest. Each request stays in PendingRequests
 * until it is finished, then moves to CompletedRequests, where GetRequestStatus can see it and
 * GetRequestResults hands it out once. MyLock guards both collections, while MyQueueLock lets only
 * one thread drain the queue at a time. A static factory picks the test or Payware manager from
 * settings, and helper methods build and check requests.
 */
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.PayWare;
using Galtefen.CYDETIA.Business.CreditCardProcessing.ProcessorManagers.TestProcessor;
using Galtefen.JSMS.Business.Interfaces.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Galtefen.JSMS.Business.CreditCardProcessing.ProcessorManagers.Common
{
    public class ProcessorManager
    {
        /// <summary>
        /// Reads the cci.paywareInterface setting on every call; a testMode of true gives the
        /// TestProcessorManager.
        /// </summary>
        public static ICardProcessorManager GetCreditCardProcessor(AppSession appSession)
        {

            if (appSession.settings.system.getSetting<paywareInterfaceConfig >("cci.paywareInterface").serverDetail.testMode)
            {
                return new TestProcessorManager();
            }
            else
            {
                return new CardProcessorManagers.Payware.PaywareProcessorManager(appSession);
            }

        }

        /// <summary>
        /// Collects problems without throwing, and an empty result means none were found. Manual
        /// data is checked only for manual charges and swipe data only for swiped charges, so
        /// credits skip both checks. Only an amount of exactly zero is flagged.
        /// </summary>
        public ValidationErrors ValidateRequest(CardProcessorRequest request)
        {
            ValidationErrors errors = new ValidationErrors();
            if (request.Type == CreditCardProcessRequestType.ManualCharge &&
                request.ManualCardData == null)
            {
                errors.Add("", "Missing Manual Card Data");
            }

            if (request.Type == CreditCardProcessRequestType.SwipedCharge)
            {
                if (request.SwipedPaymentData == null)
                {
                    errors.Add("", "Missing swiped data");
                }
                else if (request.SwipedPaymentData.CardData == null)
                {
                    errors.Add("", "Missing tracks");
                }
            }

            if (request.Amount == 0)
            {
                errors.Add("", "Amount is 0");
            }
            return errors;
        }

        /// <summary>
        /// Both overloads create charge requests, so a caller who wants a credit must change Type
        /// afterwards.
        /// </summary>
        public CardProcessorRequest GetNewRequest(SwipedCardPaymentDataDTO data)
        {
            return new CardProcessorRequest()
            {
                SwipedPaymentData = data,
                Type = CreditCardProcessRequestType.SwipedCharge
            };
        }

        public CardProcessorRequest GetNewRequest(CreditCardProcessing.Common.ManualCardDataDTO data)
        {
            return new CardProcessorRequest()
            {
                ManualCardData = data,
                Type = CreditCardProcessRequestType.ManualCharge
            };
        }
        protected List<CardProcessorRequest> CompletedRequests = new List<CardProcessorRequest>();
        protected object MyLock = new object();
        protected object MyQueueLock = new object();
        protected Queue<CardProcessorRequest> PendingRequests = new Queue<CardProcessorRequest>();

        /// <summary>
        /// Returns at once while a pool thread drains the queue, so the caller polls
        /// GetRequestStatus and then collects the request with GetRequestResults.
        /// </summary>
        public void EnqueueRequest(CardProcessorRequest r)
        {
            lock (MyLock)
            {
                PendingRequests.Enqueue(r);
            }
            ThreadPool.QueueUserWorkItem(ProcessQueue);
        }

        /// <summary>
        /// Drains the queue on the calling thread. If another thread is already draining, this call
        /// waits on MyQueueLock, and that thread's loop will have handled r by then, so r is
        /// completed when this returns.
        /// </summary>
        public void EnqueueAndWait(CardProcessorRequest r)
        {
            lock (MyLock)
            {
                PendingRequests.Enqueue(r);
            }
            this.ProcessQueue(null);
        }


        /// <summary>
        /// Using Peek instead of Dequeue keeps the request visible to GetRequestStatus while it
        /// runs. The finally block dequeues it and adds it to CompletedRequests inside one MyLock
        /// block, so a lookup never finds it in neither collection.
        /// </summary>
        private void ProcessQueue(object state)
        {
            lock (this.MyQueueLock)
            {
                while (this.PendingRequests.Count > 0)
                {
                    CardProcessorRequest req;
                    lock (this.MyLock)
                    {
                        req = this.PendingRequests.Peek();
                    }
                    req.Status.State = RequestState.Processing;
                    req.Status.StatusMessage = "Processing";
                    try
                    {
                        ProcessRequest(req);
                    }
                    catch (ValidationFailedException ex)
                    {
                        req.Errored = true;
                        req.ErrorMessage = ex.ToString();
                    }
                    catch (Exception ex)
                    {
                        req.Errored = true;
                        req.ErrorMessage = ex.Message;
                    }
                    finally
                    {
                        // Runs even after an error, so every request ends as Completed and the
                        // loop always moves on to the next one.
                        req.Status.State = RequestState.Completed;
                        req.Status.StatusMessage = "Completed";
                        lock (this.MyLock)
                        {
                            this.PendingRequests.Dequeue();
                            this.CompletedRequests.Add(req);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Subclasses do the actual work here and report through the request's fields. The base
        /// version does nothing, so requests just pass through to Completed.
        /// </summary>
        protected virtual void ProcessRequest(CardProcessorRequest request)
        {

        }

        /// <summary>
        /// Returns null when the gid is in neither collection, including after
        /// GetRequestResults has removed it.
        /// </summary>
        public RequestStatusDTO GetRequestStatus(Guid requestGid)
        {
            lock (this.MyLock)
            {
                // Completed requests are checked first, and a request that is still running is
                // found at the head of PendingRequests.
                CardProcessorRequest r = this.CompletedRequests.FirstOrDefault(i => i.Gid == requestGid);
                if (r == null)
                {
                    r = this.PendingRequests.FirstOrDefault(i => i.Gid == requestGid);
                }
                return r == null ? null : new RequestStatusDTO(r.Status);
            }
        }
        /// <summary>
        /// Returns and removes a completed request, so a second call for the same gid returns null;
        /// a request that is still pending also gives null.
        /// </summary>
        public CardProcessorRequest GetRequestResults(Guid requestGid)
        {

            lock (this.MyLock)
            {
                CardProcessorRequest r = this.CompletedRequests.FirstOrDefault(i => i.Gid == requestGid);
                if (r != null)
                {
                    this.CompletedRequests.Remove(r);
                }
                return r;
            }

        }

    }
}
