/*
 * A product location with description, sort order, and flags for whether stock there is sellable
 * and whether it is a return bin.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class ProductLocationDTO : BaseDTO {
    public Guid gid { get; set; }
	
    public string descrip { get; set; }
	
    public int sortOrder { get; set; }
	
    public bool sellable { get; set; }
	
    public bool returnBin { get; set; }	
	}
}
