/*
 * Data-contract item update outcome codes.
 */
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    [DataContract]
    public enum UpdateItemResult
    {
        [EnumMember]
        noError = 0,
        [EnumMember]
        ValidationError = 1,
        [EnumMember]
        ConcurrencyError = 2,
        [EnumMember]
        UnexpectedError = 3,
    }
}
