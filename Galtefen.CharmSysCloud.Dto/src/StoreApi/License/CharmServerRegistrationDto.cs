/*
 * Carries only the IP address a server registers with.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.License
{
    public class CharmServerRegistrationDto
    {
        public string IpAddress { get; set; }
    }
}
