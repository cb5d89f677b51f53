/*
 * One promotion applied to an invoice detail line, with its code, stacking order, sequence and
 * discount amount, linked to the promotion by promotionGid.
 */
using System;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  public class InvoicePromotionDTO : BaseDTO {
    public Guid gid { get; set; }
    public int stackOrder { get; set; }
    public string code { get; set; }
    public int sequence { get; set; }
    public decimal discountAmount { get; set; }
    public Guid promotionGid { get; set; }
  }
}
