/*
 * Points at another product by productGid; the constructor gives every new link its own random
 * gid.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class ProductLinkDTO {
    public Guid gid { get; set; }
    public Guid productGid { get; set; }

    public ProductLinkDTO() {
      gid = Guid.NewGuid();
    }
  }
}
