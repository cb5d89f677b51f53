/*
 * Two startup flags about the server IP; both default to false.
 */
using Newtonsoft.Json;

namespace Galtefen.Charm.Configuration.Config
{
    public class CharmServerConfig
    {
        public bool DoNotCheckIpAtStartup { get; set; }
        public bool DoNotAutoReportIp { get; set; }
    }
}
