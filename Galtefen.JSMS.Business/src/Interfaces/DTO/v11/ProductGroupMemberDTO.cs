/*
 * One member of a product group; the constructor assigns a fresh random gid, so each new instance
 * has its own identifier unless a caller overwrites it.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class ProductGroupMemberDTO : BaseDTO {
    public Guid gid { get; set; }
    public Guid memberProductGid { get; set; }
    public string groupValue { get; set; }
    public ProductGroupMemberDTO() {
      gid = Guid.NewGuid();
    }
  }
}
