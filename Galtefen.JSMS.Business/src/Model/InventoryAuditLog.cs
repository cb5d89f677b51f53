/*
 * A timestamped message attached to an InventoryAudit. Its AsCharmObject replicates it as a
 * StoreTransactionLogDto holding the message, the time and the id.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class InventoryAuditLog : BaseDO, IRepV3EntityReplicatedToSlave
    {
        private InventoryAudit _inventoryAudit;

        /// <summary>
        /// Pairs with the "inventoryAuditEntries" collection on InventoryAudit; the foreign key
        /// column is inventoryAuditId.
        /// </summary>
        [Association("inventoryAuditEntries"), PersistentAttribute("inventoryAuditId")]
        public InventoryAudit InventoryAudit
        {
            get => _inventoryAudit;
            set => SetPropertyValue(nameof(InventoryAudit), ref _inventoryAudit, value);
        }

        private string _message;

        public string Message
        {
            get => _message;
            set => SetPropertyValue(nameof(Message), ref _message, value);
        }

        /// <summary>
        /// Defaults to local time when the object is constructed.
        /// </summary>
        private DateTime _timeStamp = DateTime.Now;

        public DateTime TimeStamp
        {
            get => _timeStamp;
            set => SetPropertyValue(nameof(TimeStamp), ref _timeStamp, value);
        }

        public InventoryAuditLog(Session s) : base(s)
        { }

        /// <summary>
        /// The audit reference is not included in the DTO; only the message, the timestamp
        /// converted with AsRepV3DateTime, and this row's id are sent.
        /// </summary>
        public StoreTransactionLogDto AsCharmObject()
        {
            return new StoreTransactionLogDto
            {
                Message = this._message,
                DateTime = TimeStamp.AsRepV3DateTime(),
                MasterId = id,
            };
        }

        /// <summary>
        /// Explicit non-generic implementation returning the typed DTO as object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }
}
