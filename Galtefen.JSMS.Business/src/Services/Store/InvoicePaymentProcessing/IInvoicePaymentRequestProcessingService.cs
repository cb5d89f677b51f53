/*
 * Declares the payment request service: a request is processed at once or queued, and a queued
 * request is then followed by its Guid, first through its status and then as the completed
 * request.
 */
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{
    /// <summary>
    /// Validates and processes a payment request on an invoice.
    /// </summary>
    public interface IInvoicePaymentRequestProcessingService
    {
        void ProcessRequest(InvoicePaymentProcessRequestDto request);
        void QueueRequest(InvoicePaymentProcessRequestDto request);
        InvoicePaymentProcessRequestStatusDto GetRequestStatus(Guid gid);
        InvoicePaymentProcessRequestDto GetCompletedRequest(Guid gid);
    }
}
