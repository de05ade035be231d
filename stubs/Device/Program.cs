// Stand-in for the holographic fan device (one process per fan). It is not the device's firmware:
// it only speaks the UDP protocol the program uses (RalreLor/socket/SsdpBroadcast.cs). It says hello
// to the program every 3 s, joins, keeps its play mode, reports the on/off periods given on its
// command line, fetches its files over HTTP on DOWNLOAD:<port>, deletes them on CMD:DELETE, and
// prints every datagram it gets.
// Start: mono Device.exe <SN> <its address> <program address> [<index>:<startSec>:<endSec> ...]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Device
{
    class Program
    {
        static string sn, folder, mode = "LOOP";
        static volatile bool joined;
        static IPEndPoint program;
        static Socket sock;

        static void Main(string[] args)
        {
            sn = args[0];
            program = new IPEndPoint(IPAddress.Parse(args[2]), 28990);
            // The device's files are kept in ./device_<SN>/ under the working folder.
            folder = Path.Combine(Directory.GetCurrentDirectory(), "device_" + sn);
            Directory.CreateDirectory(folder);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Its own port: the program holds 0.0.0.0:28990 and answers to the datagram's source.
            sock.Bind(new IPEndPoint(IPAddress.Parse(args[1]), 0));
            // Periods as the program reads them: REPORT:ALARM<i>:<s>:<e>[:<i>:<s>:<e>...]
            string alarm = args.Length > 3 ? "REPORT:ALARM" + string.Join(":", args.Skip(3)) : null;
            new Thread(() =>
            {
                while (true)
                {
                    Send(joined ? "SSDP:JOINED:" + sn + ":FAN:1:" + mode : "SSDP:" + sn);
                    if (joined && alarm != null)
                        Send(alarm);
                    Thread.Sleep(3000);
                }
            }) { IsBackground = true }.Start();

            byte[] buffer = new byte[65536];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n = sock.ReceiveFrom(buffer, ref from);
                string msg = Encoding.Default.GetString(buffer, 0, n);
                Print("got: " + msg);
                if (msg == "JOIN")
                {
                    joined = true;
                    Send("JOIN:OK");
                    if (alarm != null)
                        Send(alarm);
                }
                else if (msg.StartsWith("SET:PLAYMODE:"))
                    mode = msg.Substring("SET:PLAYMODE:".Length);
                else if (msg.StartsWith("DOWNLOAD:") && int.TryParse(msg.Substring("DOWNLOAD:".Length), out int port))
                    new Thread(() => Download(port)).Start();
                else if (msg.StartsWith("CMD:DELETE:"))
                {
                    // CMD:DELETE:<id> removes <id>.mp4 and <id>.msk.json; CMD:DELETE:ALL every file.
                    string id = msg.Substring("CMD:DELETE:".Length);
                    foreach (string f in Directory.GetFiles(folder))
                        if (id == "ALL" || Path.GetFileName(f).StartsWith(id + "."))
                            File.Delete(f);
                }
            }
        }

        // Fetches /<SN>.md5 (lines "<MD5>  /<SN>/<file>") and each listed file from the program's
        // file server, keeping each file whose MD5 matches.
        static void Download(int port)
        {
            Send("DOWNLOAD:START");
            bool ok = true;
            try
            {
                using (WebClient web = new WebClient())
                using (MD5 md5 = MD5.Create())
                {
                    string url = "http://" + program.Address + ":" + port;
                    string list = Encoding.Default.GetString(web.DownloadData(url + "/" + sn + ".md5")).TrimStart('\uFEFF');
                    foreach (string line in list.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string sum = line.Substring(0, 32), path = line.Substring(32).Trim();
                        byte[] data = web.DownloadData(url + path);
                        string got = BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
                        if (string.Equals(got, sum, StringComparison.OrdinalIgnoreCase))
                            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(path)), data);
                        else
                        {
                            Print("MD5 mismatch: " + path);
                            ok = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Print("download failed: " + ex.Message);
                ok = false;
            }
            Send(ok ? "DOWNLOAD:SUCCESS" : "DOWNLOAD:FAILED");
        }

        static void Send(string text)
        {
            sock.SendTo(Encoding.Default.GetBytes(text), program);
        }

        static void Print(string text)
        {
            Console.WriteLine(sn + " " + text);
            Console.Out.Flush();
        }
    }
}
