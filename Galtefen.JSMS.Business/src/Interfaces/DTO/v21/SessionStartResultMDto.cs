/*
 * Reply to a session start: whether login is allowed, an alert message, a security token, and
 * boolean security settings keyed by name.
 */
namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class SessionStartResultMDto
    {
        public bool CanLogin { get; set; }
        public string AlertMessage { get; set; }

        public string SecurityToken { get; set; }
        /// <summary>
        /// Starts as an empty array, so it reads as empty rather than null unless something assigns
        /// null.
        /// </summary>
        public SessionStartSecuritySettingMDto[] SecuritySettings { get; set; } = new SessionStartSecuritySettingMDto[0];

    }

    public class SessionStartSecuritySettingMDto
    {
        public string SecurityKey { get; set; }
        public bool Value { get; set; }
    }
}
