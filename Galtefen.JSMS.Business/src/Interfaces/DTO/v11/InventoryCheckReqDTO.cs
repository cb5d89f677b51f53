/*
 * Request for an inventory check, carrying an array of detail rows, each naming a product, a
 * location and a total quantity.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class InventoryCheckReqDTO {
    /// <summary>
    /// A public field with no initializer, so it is null until a caller assigns an array.
    /// </summary>
    public InventoryCheckReqDetailDTO[] ireqDetails;

  }


	
  public class InventoryCheckReqDetailDTO {
    public Guid gid { get; set; }
    public Guid productGid { get; set; }
    public Guid locationGid { get; set; }
    public int totalQty { get; set; }
  }
}
