/*
 * Holds two URLs and a server IP address, using lower-camel property names.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.License
{
    public class CharmIosProvisionDto
    {
        public string charmURL { get; set; }
        public string couchURL { get; set; }
        public string serverIP { get; set; }
    }
}
