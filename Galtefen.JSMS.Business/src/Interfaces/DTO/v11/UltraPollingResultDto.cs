/*
 * Result of one polling pass, counting the sales and returns pulled and carrying an error message
 * when one is set.
 */
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11 {
  [DataContract]
  public class UltraPollingResultDto : BaseDTO {
    [DataMember]
    public int SalesPulled { get; set; }
    [DataMember]
    public int ReturnsPulled { get; set; }
    [DataMember]
    public string ErrorMessage { get; set; }
  }
}
