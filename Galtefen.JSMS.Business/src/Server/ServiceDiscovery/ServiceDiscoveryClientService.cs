/*
 * Finds servers on the network by sending one UDP request and collecting replies for a few
 * seconds. GetServers sends a datagram to DiscoveryAddress on port 10173, polls the socket until
 * the wait runs out, parses each reply with ServiceDiscoveryServer.FromPacket and returns the
 * distinct servers it heard from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Galtefen.JSMS.Business.Server.ServiceDiscovery
{
    public class ServiceDiscoveryClientService
    {
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public BindingList<ServiceDiscoveryServer> Servers { get; private set; } = new BindingList<ServiceDiscoveryServer>();

        /// <summary>
        /// Where the request is sent: the broadcast address, or one machine's address.
        /// </summary>
        public IPAddress DiscoveryAddress { get; set; } = IPAddress.Broadcast;

        /// <summary>
        /// Blocks the caller for the whole wait. The loop runs while the elapsed whole seconds are
        /// at most delay, so a delay of 3 listens for about four seconds. Checking Available first
        /// keeps Receive from blocking, and the 100 ms sleep paces the polling. Unparseable replies
        /// are skipped. Duplicates are judged by the address written inside the packet, not by the
        /// sender's address, and the first reply wins.
        /// </summary>
        public IEnumerable<ServiceDiscoveryServer> GetServers(int delay = 3 /*secs*/ )
        {
            UdpClient client = new UdpClient();
            byte[] sendBytes = System.Text.Encoding.UTF8.GetBytes("CLIREQ");
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
            client.EnableBroadcast = true;

            var response = client.Send(sendBytes, sendBytes.Length, new IPEndPoint(DiscoveryAddress, 10173));

            var startTime = DateTime.Now;
            var list = new List<ServiceDiscoveryServer>();
            while ((DateTime.Now - startTime).Seconds <= delay)
            {
                if (client.Available > 0)
                {
                    var packet = client.Receive(ref RemoteIpEndPoint);

                    string receivedPacket = System.Text.Encoding.UTF8.GetString(packet);
                    _logger.Info("Recived {0} from {1}", receivedPacket, RemoteIpEndPoint.Address);

                    var svr = ServiceDiscoveryServer.FromPacket(receivedPacket);
                    if (svr != null)
                    {
                        if (!list.Any(existing => existing.IpAddress == svr.IpAddress))
                        {
                            list.Add(svr);
                        }
                    }
                }

                Thread.Sleep(100);
            }

            client.Close();

            return list;
        }
    }
}
