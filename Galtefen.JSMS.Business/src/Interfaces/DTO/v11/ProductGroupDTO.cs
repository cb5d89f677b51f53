/*
 * Links a parent product to a linked product under a group value, with its own gid.
 */
using System;


namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class ProductGroupDTO : BaseDTO {
    public Guid parentProductGid { get; set; }
    public Guid linkedProductGid { get; set; }

    public string value { get; set; }

    public Guid gid { get; set; }
  }

}
