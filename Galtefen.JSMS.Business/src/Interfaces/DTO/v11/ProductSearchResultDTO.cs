/*
 * One product search hit held in public fields: identity, style number, title, vendor, bin, price
 * with and without tax, and the four on-hand and on-order quantities.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
	public class ProductSearchResultDTO : BaseDTO
	{
		public Guid gid;
		public int productId;
		public string styleNumber;
		public string title;
		public decimal price;
		public string vendor;
		public int qtyOnHand;
		public int qtyOnHandReserved;
		public int qtyOnOrder;
		public int qtyOnOrderReserved;
		public string bin;
		public decimal priceWithTax;
	}
}
