// Stand-in for the company's web service (customservice), which can't be had: a console program
// serving the same SOAP contract at http://127.0.0.1:<port>/CustomsDbService/customservice.asmx.
// Usage: mono CustomsServer.exe [--port N] [--data FOLDER]   (port 1102, data folder ./data)
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace CustomsServer
{
    public static class Program
    {
        public const string VirtualDir = "/CustomsDbService";

        public static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            int port = 1102;
            string data = Path.Combine(baseDir, "data");
            for (int i = 0; i < args.Length; i += 2)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[i + 1]);
                else if (args[i] == "--data" && i + 1 < args.Length) data = Path.GetFullPath(args[i + 1]);
                else { Console.Error.WriteLine("usage: CustomsServer.exe [--port N] [--data FOLDER]"); return 2; }
            }

            Database.DataFolder = data;
            Database.Prepare(Path.Combine(baseDir, "customs.sql"));

            AspNetHost host = (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), VirtualDir, baseDir);
            host.Configure(data);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("customservice stand-in: http://127.0.0.1:" + port + VirtualDir + "/customservice.asmx, data " + data);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(host, ctx));
            }
        }

        static void Serve(AspNetHost host, HttpListenerContext ctx)
        {
            HttpListenerRequest rq = ctx.Request;
            HttpListenerResponse rs = ctx.Response;
            try
            {
                MemoryStream body = new MemoryStream();
                rq.InputStream.CopyTo(body);
                string path = rq.Url.AbsolutePath;
                string page = path.StartsWith(VirtualDir + "/", StringComparison.OrdinalIgnoreCase) ? path.Substring(VirtualDir.Length + 1) : null;
                // The renewal question of FrmSetUrl's test connection: no renewal here, an empty answer.
                if (rq.HttpMethod == "GET" && path == "/Home/CheckPack")
                {
                    rs.ContentLength64 = 0;
                    return;
                }
                // The outside services the client's HS-code lookups read (HsService).
                if (HsService.Answer(rq, rs, body.ToArray()))
                    return;
                if (page == null)
                {
                    rs.StatusCode = 404;
                    return;
                }
                Reply reply = host.Process(rq.HttpMethod, page, rq.Url.Query.TrimStart('?'), rq.ContentType,
                    rq.Headers["SOAPAction"], body.ToArray(), rq.LocalEndPoint.Address.ToString(), rq.LocalEndPoint.Port,
                    rq.RemoteEndPoint.Address.ToString());
                rs.StatusCode = reply.Status;
                rs.StatusDescription = reply.StatusText;
                foreach (var h in reply.Headers)
                {
                    if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) rs.ContentType = h.Value;
                    else if (!h.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)
                        && !h.Key.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase)
                        && !h.Key.Equals("Connection", StringComparison.OrdinalIgnoreCase)) rs.AddHeader(h.Key, h.Value);
                }
                rs.ContentLength64 = reply.Body.Length;
                rs.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { rs.StatusCode = 500; } catch { }
            }
            finally
            {
                try { rs.Close(); } catch { }
            }
        }
    }
}
