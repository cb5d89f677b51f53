/*
 * Holds one discovered server and parses it from a reply packet.
 */
using System;

namespace Galtefen.JSMS.Business.Server.ServiceDiscovery
{
    public class ServiceDiscoveryServer
    {
        public string IpAddress { get; set; }
        public string ApiKey { get; set; }
        public string StoreName { get; set; }
        public bool IsLocal { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// Needs at least five newline-separated fields; with fewer, or a null source, the
        /// exception is caught and null is returned. Extra fields are ignored, and IsLocal is true
        /// only for the exact text True.
        /// </summary>
        public static ServiceDiscoveryServer FromPacket(string source)
        {
            try
            {
                var sections = source.Split('\n');

                return new ServiceDiscoveryServer
                {
                    IpAddress = sections[0],
                    ApiKey = sections[1],
                    StoreName = sections[2],
                    IsLocal = sections[3] == "True",
                    Version = sections[4]
                };
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
