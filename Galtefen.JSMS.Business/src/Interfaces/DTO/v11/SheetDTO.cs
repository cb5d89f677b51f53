/*
 * A sheet laid out as a grid of rows and cols, with title, description, template and sequence,
 * holding its items in sheetItems.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class SheetDTO {
    [DataMember]
    public int id { get; set; }
    [DataMember]
    public string title { get; set; }
    [DataMember]
    public string description { get; set; }
    [DataMember]
    public int sequence { get; set; }
    
    public List<SheetItemDTO> sheetItems { get; set; }

    [DataMember]
    public string template { get; set; }
    [DataMember]
    public int rows { get; set; }
    [DataMember]
    public int cols { get; set; }

    /// <summary>
    /// Starts sheetItems empty; nothing here limits items to the rows times cols positions of the
    /// grid.
    /// </summary>
    public SheetDTO() {
      sheetItems = new List<SheetItemDTO>();
    }

  }
}
