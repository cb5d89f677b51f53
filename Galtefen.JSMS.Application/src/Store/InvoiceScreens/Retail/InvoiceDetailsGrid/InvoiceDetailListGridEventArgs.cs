using Galtefen.JSMS.Business.Model;
using System;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    /// <summary>
    /// The detail-item constructor leaves paymentItem null, and the payment constructor leaves
    /// detailItem null; handlers check which one is set.
    /// </summary>
    public class InvoiceDetailListGridEventArgs : EventArgs
    {
        public enum RequestType { Remove = 1, ViewDetails = 2, Discount = 3, Serial = 4, ProcessPayment = 5 }
        public RequestType requestType { get; set; }
        public InvoiceDetail detailItem { get; set; }
        public InvoicePayment paymentItem { get; set; }

        public InvoiceDetailListGridEventArgs(InvoiceDetail detailItem, RequestType requestType)
        {
            this.detailItem = detailItem;
            this.requestType = requestType;
        }

        public InvoiceDetailListGridEventArgs(InvoicePayment paymentItem, InvoiceDetailListGridEventArgs.RequestType requestType)
        {
            this.paymentItem = paymentItem;
            this.requestType = requestType;
        }
    }
}
