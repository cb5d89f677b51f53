/*
 * Card data from a swipe: card type, track data, PIN data and the reading device's serial and
 * model numbers. The constructor creates empty CardData and PinBlock objects, so both are non-null
 * on a new instance.
 */
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  [DataContract]
  public class SwipedCardPaymentDataDTO {
    [DataMember]
    public CardType CardType { get; set; }
    [DataMember]
    public CardTrackDTO CardData { get; set; }
    [DataMember]
    public PINDataDTO PinBlock  { get; set; }
    [DataMember]
    public string DeviceSerialNumber { get; set; }
    [DataMember]
    public string DeviceModelNumber { get; set; }

    public SwipedCardPaymentDataDTO() {
      CardData = new CardTrackDTO();
      PinBlock = new PINDataDTO();
    }
  }
}
