using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RalreLor.Tests
{
    /// <summary>
    /// A fan for the tests: a UDP socket on its own loopback address that talks to the program's
    /// port 28990, keeps every datagram the program sends it and answers DOWNLOAD:&lt;port&gt; with
    /// START and SUCCESS.
    /// </summary>
    sealed class FakeDevice : IDisposable
    {
        public readonly string Sn;
        readonly Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        readonly BlockingCollection<string> got = new BlockingCollection<string>();

        public FakeDevice(string sn, string ip)
        {
            Sn = sn;
            sock.Bind(new IPEndPoint(IPAddress.Parse(ip), 0));
            new Thread(() =>
            {
                byte[] buffer = new byte[65536];
                try
                {
                    while (true)
                    {
                        string m = Encoding.Default.GetString(buffer, 0, sock.Receive(buffer));
                        if (m == "DOWNLOAD:" + RalreLor.control.HttpProvider.Port) { Say("DOWNLOAD:START"); Say("DOWNLOAD:SUCCESS"); }
                        got.Add(m);
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Say(string text)
        {
            sock.SendTo(Encoding.Default.GetBytes(text), new IPEndPoint(IPAddress.Loopback, 28990));
        }

        /// <summary>Says hello and waits for the program's JOIN (sent once it has added the device).</summary>
        public FakeDevice Hello()
        {
            Say("SSDP:" + Sn);
            string s;
            while ((s = Next()) != null && s != "JOIN") { }
            return this;
        }

        /// <summary>The next datagram, or null after ms of silence.</summary>
        public string Next(int ms = 3000)
        {
            return got.TryTake(out string s, ms) ? s : null;
        }

        /// <summary>True once m arrives (others are skipped), false after 5 s of silence.</summary>
        public bool Wait(string m)
        {
            for (string s; (s = Next(5000)) != null;)
                if (s == m) return true;
            return false;
        }

        /// <summary>The commands got until ms of silence, less discovery and download answers.</summary>
        public List<string> Commands(int ms = 300)
        {
            var list = new List<string>();
            for (string s; (s = Next(ms)) != null;)
                if (s != "SSDP:OK" && s != "JOIN" && !s.StartsWith("DOWNLOAD:"))
                    list.Add(s);
            return list;
        }

        public void Dispose()
        {
            sock.Close();
        }
    }
}
