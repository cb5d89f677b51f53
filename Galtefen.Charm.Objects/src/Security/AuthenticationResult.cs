using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Security
{
    /// <summary>
    /// Login outcome; on success it carries a ticket and session settings.
    /// </summary>
    public class AuthenticationResult
    {
        public bool Errored { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string AuthTicket { get; set; }
        public IEnumerable<SessionSetting> Settings { get; set; }
    }

    /// <summary>
    /// One key/value setting returned with a session.
    /// </summary>
    public class SessionSetting
    {
        /// <summary>
        /// The key of the unique setting.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// The value of the setting.
        /// </summary>
        public string Value { get; set; }

        public SessionSetting(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }
    }

}
