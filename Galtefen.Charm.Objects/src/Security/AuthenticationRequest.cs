/*
 * Login request with a user name and password, plus the signing-in station's id and version.
 */
namespace Galtefen.Charm.Objects.Security
{
    public class AuthenticationRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string StationId { get; set; }
        public string StationVersion { get; set; }
    }
}
