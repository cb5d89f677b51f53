/*
 * Grid row for a purchase order, with a vendor Guid, nullable submitted and acknowledge dates, and
 * Locked and Completed flags.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class PurchaseOrderListDto
    {
        public int? Id { get; set; }

        /// <summary>
        /// Status is a raw int; no enum for it is declared in this class.
        /// </summary>
        public int Status { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public Guid VendorGid { get; set; }

        public string InvoiceNumber { get; set; }

        public DateTime? SubmittedDate { get; set; }

        public DateTime? AcknowledgeDate { get; set; }

        public int? Store_Id { get; set;  }

        public bool Locked { get; set; }

        public bool Completed { get; set; }


    }
}
