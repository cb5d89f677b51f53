/*
 * An editable inventory task with the same header fields as the list row, but with a nullable int
 * Id and its detail lines. The constructor starts Details as an empty list, so a new task can be
 * enumerated before any lines are assigned. Assigning null to Details removes that guarantee.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class InventoryTaskEditDto
    {
        public Nullable<int> Id { get; set; }

        public int StoreId { get; set; }

        public string Title { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? CompletedDate { get; set; }

        public Guid? AssignedUserGid { get; set; }

        public string AssignedUserDescrip { get; set; }

        public Guid? LocationGid { get; set; }

        public string LocationDescrip { get; set; }

        public Guid? VendorGid { get; set; }
        public string VendorDescrip { get; set; }

        public string TaskType { get; set; }

        public string TaskStatus { get; set; }

        public int? TotalStyles { get; set; }

        public int? TotalQtyCounted { get; set; }

        /// <summary>
        /// Collection of Details
        /// </summary>
        public IEnumerable<InventoryTaskDetailEditDto> Details { get; set; }

        public InventoryTaskEditDto()
        {
            Details = new List<InventoryTaskDetailEditDto>();
        }

    }
}
