using System;

namespace RalreLor.control
{
    /// <summary>
    /// The program's HTTP file server: devices told DOWNLOAD:&lt;Port&gt; fetch their files from it.
    /// </summary>
    public static class HttpProvider
    {
        public static int Port = 8080;

        public static MonoFileServer Server;

        /// <summary>
        /// Starts serving the working folder's downloads/ on every address; returns "" or the error.
        /// </summary>
        public static string Init()
        {
            try
            {
                if (Server == null)
                {
                    MonoFileServer server = new MonoFileServer();
                    server.DebugListener("http://*:" + Port + "/");
                    Server = server;
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
