/*
 * Carries a login attempt: the user's name and password plus the uuid, name and version of the
 * station sending it. Every property is a DataMember, and the errored and errorCode pair comes
 * from BaseDTO.
 */
using System.Runtime.Serialization;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;


namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    [DataContract]
    public class AuthenticationRequestDTO : BaseDTO
    {
        [DataMember]
        public string userName { get; set; }
        [DataMember]
        public string password { get; set; }
        [DataMember]
        public string stationUuid { get; set; }
        [DataMember]
        public string stationName { get; set; }
        [DataMember]
        public string stationVersion { get; set; }
    }
}
