/*
 * Maps one ProfitPoint log row through XPO: a timestamp and a message text, stored in the
 * ProfitPointLog table's timestamp and message columns. The setters go through SetPropertyValue so
 * that XPO registers each change for the next save.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.ProfitPoint.LogModel
{
    /// <summary>
    /// One line of the ProfitPoint gift card log (table ProfitPointLog): a request or a result.
    /// </summary>
    [Persistent("ProfitPointLog")]
    public class ProfitPointLog : BaseDO
    {
        public ProfitPointLog(Session session) : base(session) { }

        private DateTime _timeStamp;
        private string _message;

        [Persistent("timestamp")]
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { SetPropertyValue(nameof(TimeStamp), ref _timeStamp, value); }
        }

        /// <summary>
        /// The column is declared 2000 characters wide.
        /// </summary>
        [Persistent("message"), Size(2000)]
        public string Message
        {
            get { return _message; }
            set { SetPropertyValue(nameof(Message), ref _message, value); }
        }
    }
}
