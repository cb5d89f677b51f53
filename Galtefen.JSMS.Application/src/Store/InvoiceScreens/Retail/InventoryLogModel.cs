/*
 * Copies a ProductInventoryLog record's flags, creation time, style number, location description
 * and quantities into flat properties.
 */
using System;

using Galtefen.JSMS.Business.Model;
namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
	public class InventoryLogModel
	{
		public bool Saved { get; set; }
		public DateTime CreatedDate { get; set; }
		public string StyleNumber { get; set; }
		public string Location { get; set; }
		public int QtyOnHand { get; set; }
		public int QtyOnHandR { get; set; }
		public int QtyOnOrder { get; set; }
		public int QtyOnOrderR { get; set; }
		public bool Posted { get; set; }

		public InventoryLogModel(ProductInventoryLog logRecord)
		{
			// An id above zero marks a stored record, so an id of 0 gives Saved false.
			Saved = logRecord.id>0;
			Posted = logRecord.posted;
			CreatedDate = logRecord.createdTime;
			// Both product and productLocation are dereferenced, so neither may be null.
			StyleNumber = logRecord.product.styleNumber;
			Location = logRecord.productLocation.description;
			QtyOnHand = logRecord.qtyOnHand;
			QtyOnHandR = logRecord.qtyOnHandReserved;
			QtyOnOrder = logRecord.qtyOnOrder;
			QtyOnOrderR = logRecord.qtyOnOrderReserved;
		}
	}
}
