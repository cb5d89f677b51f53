/*
 * Request to move a quantity of a product from one product location to another with a reason;
 * productGid, qtyToMove and reason are fields, the two location Guids are properties.
 */
using System;

namespace  Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class ProductMoveRequestDTO {
    public Guid productGid;
    public Guid fromProductLocationGid { get; set; }
    public Guid toProductLocationGid { get; set; }
    public int qtyToMove;
    public string reason;
  }
}
