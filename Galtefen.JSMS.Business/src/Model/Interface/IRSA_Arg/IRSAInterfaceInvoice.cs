/*
 * Records one sent invoice: DateSent is change-tracked, while the invoice id, file name and the
 * invoice's last-modified time are plain auto-properties that raise no change notification.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.IRSA_Arg
{
    public class IRSAInterfaceInvoice : BaseDO
    {
        public IRSAInterfaceInvoice(Session sess) : base(sess)
        {
        }

        DateTime _dateSent;
        public DateTime DateSent
        {
            get => _dateSent;
            set => SetPropertyValue(nameof(DateSent), ref _dateSent, value);
        }



        public int InvoiceId { get; set; }
        public string FileName { get; set; }
        public DateTime InvoiceLastModifiedTime { get; set; }
    }
}
