using System;
using System.IO;
using System.Net;
using System.Threading;

namespace RalreLor.control
{
    /// <summary>
    /// Answers GET /&lt;path&gt; with the file downloads/&lt;path&gt; of the working folder, 404 when missing.
    /// </summary>
    public class MonoFileServer
    {
        private HttpListener listener;

        public string Root = Path.Combine(Directory.GetCurrentDirectory(), "downloads");

        /// <summary>
        /// Listens on prefix (e.g. http://*:8080/) and serves each request on the thread pool.
        /// </summary>
        public void DebugListener(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext ctx)
        {
            try
            {
                string path = Path.Combine(Root, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/'));
                if (ctx.Request.HttpMethod == "GET" && File.Exists(path))
                {
                    using (FileStream fs = File.OpenRead(path))
                    {
                        ctx.Response.ContentLength64 = fs.Length;
                        fs.CopyTo(ctx.Response.OutputStream);
                    }
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("http: " + ex.Message);
                ctx.Response.Abort();
            }
        }
    }
}
