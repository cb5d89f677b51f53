/*
 * Holds the resolved connection string and whether it came from the integration server.
 */
namespace Galtefen.JSMS.Business.Database
{
    public class ServerConnectionInfo
    {
        public string XpoConnectionString { get; set; }
        public bool ConnectingToServer { get; set; }
        
    }
}
