/*
 * A time-stamped, typed message that belongs to an invoice through the InvoiceLogEntries
 * association. It can be turned into a StoreTransactionLogDto for replication. The values of the
 * entry type enum are spaced apart, with higher numbers for more serious entries.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.Charm.Objects.Dto;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoiceLog : BaseDO, IRepV3EntityReplicatedToSlave
    {
        /// <summary>
        /// These numbers are what the DTO carries, so letWarning is sent as 10 and letError as 20.
        /// </summary>
        public enum LogEntryType { letInfo = 0, letUser = 5, letWarning = 10, letError = 20 };

        public InvoiceLog(Session s) : base(s) { }

        public const int SIZE_MESSAGE = 2000;

        DateTime _timeStamp;
        LogEntryType _type;
        String _message;
        Invoice _invoice;

        [Association("InvoiceLogEntries")]
        [Persistent("invoiceId")]
        public Invoice invoice
        {
            get { return _invoice; }
            set
            {
                SetPropertyValue<Invoice>("invoice", ref _invoice, value);
            }
        }
        public LogEntryType type
        {
            get { return _type; }
            set
            {
                SetPropertyValue<LogEntryType>("type", ref _type, value);
            }
        }
        /// <summary>
        /// The column is SIZE_MESSAGE plus 2, so it holds 2002 characters. The setter does not
        /// shorten longer text.
        /// </summary>
        [Size(SIZE_MESSAGE+2)]
        public String message
        {
            get { return _message; }
            set
            {
                SetPropertyValue<String>("message", ref _message, value);
            }
        }
        /// <summary>
        /// Exposed as dateTime but stored in the _timeStamp field, and its change is tracked under
        /// the name "dateTime".
        /// </summary>
        public DateTime dateTime
        {
            get { return _timeStamp; }
            set
            {
                SetPropertyValue<DateTime>("dateTime", ref _timeStamp, value);
            }
        }
        /// <summary>
        /// Sends the type as its int value, copies the message, converts the time with
        /// AsRepV3DateTime, and passes this row's id as MasterId.
        /// </summary>
        public StoreTransactionLogDto AsCharmObject()
        {
            var storeTransactionLogDto = new StoreTransactionLogDto()
            {
                Type = (int)_type,
                Message = _message,
                DateTime = dateTime.AsRepV3DateTime(),
                MasterId = id,
            };
            return storeTransactionLogDto;
        }
        /// <summary>
        /// Replication code that holds only the interface gets the same typed DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }
    }
}
