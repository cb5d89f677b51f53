/*
 * A persisted record of an invoice file, holding the invoice id, the file name, the time it was
 * sent and the invoice's last-modified time.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class SAP1InterfaceInvoice : BaseDO
    {
        private DateTime _dateSent;

        public SAP1InterfaceInvoice(Session sess) : base(sess) { }
        public DateTime DateSent {
            get { return _dateSent; }
            set { SetPropertyValue("DateSent", ref _dateSent, value); }
        }
        /// <summary>
        /// These auto-properties bypass SetPropertyValue, so unlike DateSent, edits to them raise
        /// no change notification.
        /// </summary>
        public int InvoiceId { get; set; }
        public string FileName { get; set; }
        public DateTime InvoiceLastModifiedTime { get; set; }
    }
}
