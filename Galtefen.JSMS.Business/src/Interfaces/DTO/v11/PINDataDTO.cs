/*
 * Holds a KSN string and a PINBlock string; SwipedCardPaymentDataDTO creates one as its PinBlock.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {

  public class PINDataDTO {
    public string KSN { get; set; }
    public string PINBlock { get; set; }
  }
}
