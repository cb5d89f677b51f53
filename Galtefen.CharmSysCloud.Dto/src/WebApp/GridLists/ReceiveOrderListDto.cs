/*
 * Grid row for a receive order; status and type arrive as ready-made description strings, and the
 * vendor appears both as a Guid and as name and code.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class ReceiveOrderListDto
    {
        public int? Id { get; set; }

        public string StatusDesc { get; set; }

        public string TypeDesc { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public Guid VendorGid { get; set; }

        public DateTime? BillDate { get; set; }

        public decimal? CreditBalance { get; set; }

        /// <summary>
        /// Store_Id is nullable, so a row may carry no store.
        /// </summary>
        public int? Store_Id { get; set; }

        public bool Locked { get; set; }

        public string VendorName { get; set; }

        public string VendorCode { get; set; }



    }
}
