/*
 * Starts a MonoFileServer listener at a URL built from this machine's first IPv4 address, found
 * through a DNS lookup of the host name, and the port in HttpProvider.Port.
 */
using System;
using System.Net;
using RalreLor;
using System.Net.Sockets;
using RalreLor.control;
namespace RalreLor
{
    public class httpServer
    {
        static HttpListener listener;
        public static void StartHttpServer()
        {
            string getUrl = "http://" + GetLocalIP()+":" + HttpProvider.Port + "/";
            MonoFileServer server = new MonoFileServer();
            server.DebugListener(getUrl);
        }
        /// <summary>
        /// Returns the first IPv4 entry in the host's DNS address list and skips IPv6 entries; an
        /// empty string stands for both no match and a failed lookup.
        /// </summary>
        public static String GetLocalIP()
        {
            try
            {
                IPHostEntry HosyEntry = Dns.GetHostEntry((Dns.GetHostName()));
                foreach (IPAddress ip in HosyEntry.AddressList)
                {
                    if (ip != null)
                    {
                        //AddressFamily.InterNetwork = IPv4,AddressFamily.InterNetworkV6=IPv6
                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            return ip.ToString();
                        }
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
    }
}
