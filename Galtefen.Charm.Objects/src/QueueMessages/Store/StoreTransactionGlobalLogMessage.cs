/*
 * A queue message carrying one log entry for a store transaction, tagged with a message type and
 * source, with separate text fields for the message and its data.
 */
using Galtefen.Charm.Objects.Dto.Transactions;
using System;

namespace Galtefen.Charm.Objects.QueueMessages.Store
{
    public class StoreTransactionGlobalLogMessage
    {
        public Guid MessageGid { get; set; }
        public Guid StoreTransactionGid { get; set; }
        public StoreTransactionLogMessageType MessageType { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Set to the UTC time of construction unless something later overwrites it.
        /// </summary>
        public DateTime TimeStampUtc { get; set; } = DateTime.UtcNow;
        public string Message { get; set; }
        public string MessageData { get; set; }
    }
}
