/*
 * One counted line of an InventoryTaskDTO: product and product location Guids, quantity found,
 * when it was taken, and flags for a changed count and a needed recount.
 */
using System;
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class InventoryTaskDetailDTO : BaseDTO {
	
    public DateTime dateTaken { get; set; }
    public int qtyFound { get; set; }
    public String styleNumber { get; set; }
    public Guid productGuid { get; set; }
    public Guid productLocationGuid { get; set; }
    public Guid gid { get; set; }
    public bool countChanged { get; set; }
    public bool needsRecount { get; set; }
  }


}
