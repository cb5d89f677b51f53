using System;
using System.Net.Http.Headers;
using System.Text;

namespace Galtefen.JSMS.Server.Filters
{
    /// <summary>
    /// The user name and password of an HTTP Basic Authorization header, which the POS and the
    /// tablets send as base64 of "user:pass" (017 ServerRestInterface, v2/session/start).
    /// </summary>
    public class BasicCredentials
    {
        public string UserName { get; private set; }
        public string Password { get; private set; }

        /// <summary>
        /// Null when the header is missing, is not Basic, or does not hold "user:pass".
        /// The password is everything after the first colon, so it may itself hold colons.
        /// </summary>
        public static BasicCredentials FromHeader(AuthenticationHeaderValue header)
        {
            if (header == null || !string.Equals(header.Scheme, "Basic", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(header.Parameter))
                return null;

            string decoded;
            try
            {
                decoded = Encoding.ASCII.GetString(Convert.FromBase64String(header.Parameter));
            }
            catch (FormatException)
            {
                return null;
            }

            var colon = decoded.IndexOf(':');
            if (colon < 0)
                return null;

            return new BasicCredentials { UserName = decoded.Substring(0, colon), Password = decoded.Substring(colon + 1) };
        }
    }
}
