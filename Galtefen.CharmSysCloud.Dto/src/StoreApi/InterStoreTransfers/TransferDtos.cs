/*
 * Messages for moving stock between two stores. A create request names the sending and receiving
 * stores and a transfer kind. The full record carries both stores, a state, dates and per-product
 * quantities. A sent message reports the shipped items with a tracking number. Type and state are
 * typed as int rather than as the two enums declared here.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers
{
    public enum TransferType
    {
        Standard = 1,
        ClickAndCollect =2
    }

    /// <summary>
    /// Values step by 10 and leave gaps between states, and their numeric order runs Draft,
    /// Preparing, Sent, Received.
    /// </summary>
    public enum TransferState
    {
        Draft = 1,
        Preparing = 10,
        Sent = 20,
        Received = 30
    }

    public class InterStoreTransferCreateDto
    {
        public string TransferNumber { get; set; }

        public int SendingStoreId { get; set; }

        public int ReceivingStoreId { get; set; }

        public int TransferType { get; set; }

    }

    public class InterStoreTransferDto
    {
        public int? Id { get; set; }

        public string TransferNumber { get; set; }

        public InterStoreTransferStoreDto SendingStore { get; set; }

        public InterStoreTransferStoreDto ReceivingStore { get; set; }

        public string TrackingNumber { get; set; }

        public int TransferType { get; set; }

        public int TransferState { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime? SentDate { get; set; }

        public DateTime? ReceivedDate { get; set; }

        public List<InterStoreTransferItemDto> Items { get; set; }
    }

    public class InterStoreTransferItemDto
    {
        public string StyleNumber { get; set; }

        public Guid ProductGid { get; set; }

        /// <summary>
        /// Both quantities are nullable, so an item can carry a sent count with no received count
        /// yet.
        /// </summary>
        public int? QtySent { get; set; }

        public int? QtyReceived { get; set; }
    }

    public class InterStoreTransferSentDto
    {
        public int? Id { get; set; }

        public DateTime? TransferDate { get; set; }

        public List<InterStoreTransferSentItemDto> Items { get; set; }

        public string TrackingNumber { get; set; }
    }

    public class InterStoreTransferSentItemDto
    {
        /// <summary>
        /// Sent items are identified by StyleNumber alone, without the ProductGid that the full
        /// item uses.
        /// </summary>
        public string StyleNumber { get; set; }

        public int Qty { get; set; }
    }

    public class InterStoreTransferStoreDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string InternationalId { get; set; }

        public string Code { get; set; }
    }
}
