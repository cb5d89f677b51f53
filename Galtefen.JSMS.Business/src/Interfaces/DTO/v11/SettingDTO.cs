/*
 * A key and value pair for one setting. The only constructor requires both key and value; there is
 * no parameterless constructor.
 */
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
  [DataContract]
  public class SettingDTO {
    [DataMember]
    public string settingKey { get; set; }

    [DataMember]
    public string settingValue { get; set; }

    public SettingDTO(string key, string value) {
      this.settingKey = key;
      this.settingValue = value;
    }
  }
}
