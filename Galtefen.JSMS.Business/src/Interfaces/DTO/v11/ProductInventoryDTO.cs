/*
 * Stock figures for one product at one location: on-hand and on-order quantities, each with its
 * reserved count kept in a separate field.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class ProductInventoryDTO {
    public Guid productGid { get; set; }
    public Guid locationGid { get; set; }
    public int qtyOnHand { get; set; }
    public int qtyOnOrder { get; set; }
    public int qtyOnHandReserved { get; set; }
    public int qtyOnOrderReserved { get; set; }
  }
}
