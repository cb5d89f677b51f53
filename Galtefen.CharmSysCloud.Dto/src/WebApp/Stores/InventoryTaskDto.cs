/*
 * A row in the inventory task list: store, title, dates, assigned user, location and vendor with
 * their descriptions, task type, status and totals.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class InventoryTaskDto
    {
        /// <summary>
        /// [Key] marks this string Id as the key for data-annotation consumers. The editable form
        /// of the task uses a nullable int Id instead.
        /// </summary>
        [Key]
        public string Id { get; set; }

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
    }
}
