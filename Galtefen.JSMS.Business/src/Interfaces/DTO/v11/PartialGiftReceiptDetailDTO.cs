/*
 * Names one invoice detail line by detailGid and the quantity of it to include on a partial gift
 * receipt.
 */
using System;


namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class PartialGiftReceiptDetailDTO {
    public Guid detailGid { get; set; }
    public int qty { get; set; }
  }


}
