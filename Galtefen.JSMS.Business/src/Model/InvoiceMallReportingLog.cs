/*
 * A persisted row for one reporting attempt of an invoice. It stores the invoice id, the data
 * sent, an identifier, a message and an integer state. The class has no logic beyond XPO property
 * change tracking.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Maps to the table InvoiceMallReportingLog; with optimistic locking off, XPO does not check a
    /// lock field, so concurrent updates to the same row overwrite each other without a conflict
    /// exception.
    /// </summary>
    [Persistent("InvoiceMallReportingLog"), OptimisticLocking(false)]
    public class InvoiceMallReportingLog : BaseBO
    {
        public InvoiceMallReportingLog(Session xpoSession) : base(xpoSession)
        {
        }

        #region Properties

        /// <summary>
        /// A plain integer rather than an object reference, so XPO does not link or load the
        /// invoice it names.
        /// </summary>
        private int _invoiceid;
        public int invoiceid
        {
            get
            {
                return this._invoiceid;
            }
            set
            {
                SetPropertyValue(nameof(invoiceid), ref _invoiceid, value);
            }
        }

        private string _dataSent;
        public string dataSent
        {
            get
            {
                return this._dataSent;
            }
            set
            {
                SetPropertyValue(nameof(dataSent), ref _dataSent, value);
            }
        }

        private int _identifier;
        public int identifier
        {
            get
            {
                return this._identifier;
            }
            set
            {
                SetPropertyValue(nameof(identifier), ref _identifier, value);
            }
        }

        private string _message;
        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                SetPropertyValue(nameof(message), ref _message, value);
            }
        }

        /// <summary>
        /// Stored as a raw integer; this class maps it to no enum.
        /// </summary>
        private int _state;
        public int state
        {
            get
            {
                return this._state;
            }
            set
            {
                SetPropertyValue(nameof(state), ref _state, value);
            }
        }

        #endregion Properties
    }
}
