/*
 * Returns the outcome of a login: the ticket and user name, whether a session was resumed, a
 * minimum book reload time, the required version, the settings list and a popup message for the
 * user.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    [DataContract]
    public class AuthenticationResultsDTO : BaseDTO
    {
        [DataMember]
        public string authTicket { get; set; }
        [DataMember]
        public string userName { get; set; }
        [DataMember]
        public bool resumed { get; set; }
        [DataMember]
        public DateTime minBookReloadTime { get; set; }
        [DataMember]
        public string currentRequiredVersion { get; set; }
        [DataMember]
        public List<SettingDTO> settings { get; set; }
        [DataMember]
        public string userPopupMessage { get; set; } = "";

        public AuthenticationResultsDTO()
        {
            // The list is created here, so callers can add settings to a new instance without a
            // null check.
            settings = new List<SettingDTO>();
        }
    }
}
