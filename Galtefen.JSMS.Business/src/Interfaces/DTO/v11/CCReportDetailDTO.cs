/*
 * One line of a card-payment report: when it happened, the reference, account, amount and card
 * holder, the command sent, and the status and auth codes with their description. Unlike most DTOs
 * here, it has no DataContract attributes and no BaseDTO base.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    public class CCReportDetailDTO
    {
        public DateTime timeStamp { get; set; }
        public string reference { get; set; }
        public string accountNumber { get; set; }
        public decimal amount { get; set; }
        public string cardHolder { get; set; }
        public string troutd { get; set; }
        public string command { get; set; }
        public string statusCode { get; set; }
        public string authCode { get; set; }
        public string invoiceNumber { get; set; }
        public string statusDescrip { get; set; }
        public string paymentMedia { get; set; }
        public string paymentType { get; set; }
    }
}
