using System;
using System.Net;
using System.Net.Sockets;

namespace SHJX_CORE.net
{
    /// <summary>
    /// Resolves the server host for SocketObj.Connect: an address given as text is taken as it is,
    /// a name is looked up and an IPv4 address preferred, else the first IPv6 one (IPv6-only networks).
    /// </summary>
    public class GetHost
    {
        public void getIPType(string host, int port, out string ip, out AddressFamily family)
        {
            ip = null;
            family = AddressFamily.InterNetwork;

            IPAddress address;
            if (IPAddress.TryParse(host, out address))
            {
                ip = address.ToString();
                family = address.AddressFamily;
                return;
            }

            IPAddress[] addresses = Dns.GetHostAddresses(host);
            IPAddress chosen = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetwork);
            if (chosen == null)
                chosen = Array.Find(addresses, a => a.AddressFamily == AddressFamily.InterNetworkV6);
            if (chosen != null)
            {
                ip = chosen.ToString();
                family = chosen.AddressFamily;
            }
        }
    }
}
