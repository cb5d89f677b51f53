/*
 * One counted line of an inventory task, holding system and counted quantities, recount flags, and
 * the product and location. Its lookup fields are filled in one call by FillDetails.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class InventoryTaskDetailEditDto : DataObjectDto
    {
        /// <summary>
        /// This Id hides the inherited DataObjectDto.Id. The two hold separate values, so code
        /// holding the object as a DataObjectDto reads and writes the base one.
        /// </summary>
        public Nullable<int> Id { get; set; }

        public Guid Gid { get; set; }

        public bool FlagAsWrongCount { get; set; }

        public bool NeedsRecount { get; set; }

        public int QtySystemChangedSinceCreation { get; set; }

        public Nullable<DateTime> TimeCounted { get; set; }

        public Nullable<int> QtyCounted { get; set; }

        public Nullable<int> QtySystem { get; set; }

        public Guid ProductGid {get;set;}
        public Guid LocationGid {get;set;}

        public Nullable<int> ProductId { get; set; }
        public string StyleNumber { get; set; }

        public string LocationName { get; set; }
        public Nullable<int> LocationId { get; set; }

        public void FillDetails(int productId, int locationId, string styleNumber, string locationName)
        {
            ProductId = productId;
            LocationId = locationId;
            StyleNumber = styleNumber;
            LocationName = locationName;
        }
    }
}
