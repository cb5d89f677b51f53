/*
 * Root of the v11 DTOs, giving each one an errored flag and a numeric errorCode that start as
 * false and 0. OptOut makes Json.NET serialize every public member.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    [DataContract, JsonObject(MemberSerialization.OptOut)]
    public class BaseDTO
    {
        [DataMember]
        public bool errored { get; set; }
        [DataMember]
        public int errorCode { get; set; }

        public BaseDTO()
        {
            errored = false;
            errorCode = 0;
        }
    }

}
