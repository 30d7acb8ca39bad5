/*
 * Picks one IPv4 address of the local host to identify this client.
 */
using System.Net;
using System.Net.Sockets;

namespace MELNEMEX.Framework.Commons
{
    /// <summary>
    /// 网络相关
    /// </summary>
    public static class NetworkUtil
    {
        /// <summary>
        /// 本机的IPv4地址(客户端的标识)
        /// </summary>
        public static string GetLocalIP()
        {
            foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
            return IPAddress.Loopback.ToString();
        }
    }
}
