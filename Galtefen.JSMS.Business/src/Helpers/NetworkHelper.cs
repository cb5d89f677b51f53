/*
 * Finds the machine's main IPv4 address and network interface and tells whether another IPv4
 * address lies on the same subnet. GetMainIpAddress asks the routing table which local address
 * would reach a public address, GetMainInterface looks that address up among the interfaces, and
 * IsOnMainLAN compares the target against each IPv4 address and mask of that interface.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Galtefen.JSMS.Business.Helpers
{
    public static class NetworkHelper
    {
        public static string GetMainIpAddress()
        {
            try
            {
                // The target only serves to pick a route; null means no route or socket could be
                // set up.
                return GetIpAddressForConnectingTo("8.8.8.8");
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static NetworkInterface GetMainInterface()
        {
            var NetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            string mainIpAddress = GetMainIpAddress();
            foreach (NetworkInterface c in NetworkInterfaces)
            {
                foreach (UnicastIPAddressInformation IpAdd in c.GetIPProperties().UnicastAddresses)
                {
                    // Only IPv4 addresses with a mask count; when mainIpAddress is null no address
                    // string equals it, so the method returns null.
                    if (IpAdd.IPv4Mask != null && IpAdd.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (IpAdd.Address.ToString() == mainIpAddress)
                            return c;
                    }
                }
            }

            return null;
        }

        public static bool IsOnMainLAN(string ipAddress)
        {
            // An unparsable address makes IPAddress.Parse throw, and a null result from
            // GetMainInterface ends in a NullReferenceException in the loop below.
            IPAddress a = IPAddress.Parse(ipAddress);
            var mainInterface = GetMainInterface();
            foreach (var thisAddress in mainInterface.GetIPProperties().UnicastAddresses)
            {
                if (thisAddress.IPv4Mask != null && thisAddress.Address.AddressFamily == AddressFamily.InterNetwork && CheckMask(thisAddress.Address, thisAddress.IPv4Mask, a))
                {
                    return true;
                }
            }
            return false;
        }

        public static String GetIpAddressForConnectingTo(String ipAddress)
        {
            try
            {
                // Connecting a UDP socket picks the local address by the routing table and sends
                // nothing (the Windows-only RoutingInterfaceQuery does not run under Mono).
                using (var socket = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.Connect(new IPEndPoint(IPAddress.Parse(ipAddress), 9));
                    return ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool CheckMask(IPAddress address, IPAddress mask, IPAddress target)
        {
            if (mask == null)
            {
                return false;
            }
            byte[] addressBytes = address.GetAddressBytes();
            byte[] maskBytes = mask.GetAddressBytes();
            byte[] targetBytes = target.GetAddressBytes();
            // A mask or target of another family, such as an IPv6 target against an IPv4 address,
            // has a different byte count and yields false.
            if (addressBytes.Length != maskBytes.Length || maskBytes.Length != targetBytes.Length)
            {
                return false;
            }
            for (int i = 0; i < addressBytes.Length; i++)
            {
                int maskByte = maskBytes[i];
                int addressPart = (addressBytes[i] & maskByte);
                int targetPart = (targetBytes[i] & maskByte);
                if (addressPart != targetPart)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
