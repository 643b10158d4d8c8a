// Stand-in for a mail server (SMTP), which can't be had here: for trying the mails of FrmSendMail and
// FrmFeedback. It listens on loopback, takes every mail (any AUTH LOGIN/PLAIN login is accepted, no
// TLS) and writes each, as received, to <folder>/<time>-<n>.eml; it sends nothing on.
// Usage: mono SmtpSink.exe [--port 2525] [--out FOLDER]   (folder ./mail beside the exe)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public static class SmtpSink
    {
        static int count;

        public static int Main(string[] args)
        {
            int port = 2525;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail");
            for (int i = 0; i < args.Length; i += 2)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[i + 1]);
                else if (args[i] == "--out" && i + 1 < args.Length) folder = Path.GetFullPath(args[i + 1]);
                else { Console.Error.WriteLine("usage: SmtpSink.exe [--port N] [--out FOLDER]"); return 2; }
            }
            TcpListener listener = Start(port, folder);
            Console.WriteLine("smtp stand-in: 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + ", mails to " + folder);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Listens on 127.0.0.1:port (0: any free port) in the background, writing mails into folder.</summary>
        public static TcpListener Start(int port, string folder)
        {
            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (SocketException) { return; }
                    catch (ObjectDisposedException) { return; }
                    new Thread(() => { try { Serve(client, folder); } catch (IOException) { } }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Serve(TcpClient client, string folder)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 localhost smtp stand-in");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    // Only EHLO, AUTH, DATA and QUIT are told apart. Every other command, MAIL,
                    // RCPT or an unknown one, gets 250 OK unchecked, and DATA is taken without a
                    // prior MAIL or RCPT. An RFC 5321 server answers an unknown command with an
                    // error and an out-of-order DATA with 503.
                    if (verb == "EHLO") { writer.WriteLine("250-localhost"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
                    else if (verb == "AUTH")
                    {
                        string[] parts = line.Split(' ');
                        if (parts.Length > 1 && parts[1].ToUpperInvariant() == "LOGIN")
                        {
                            if (parts.Length < 3) { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); }
                            writer.WriteLine("334 UGFzc3dvcmQ6");
                            reader.ReadLine();
                        }
                        else if (parts.Length < 3) { writer.WriteLine("334 "); reader.ReadLine(); }
                        writer.WriteLine("235 accepted");
                    }
                    else if (verb == "DATA")
                    {
                        writer.WriteLine("354 end with <CRLF>.<CRLF>");
                        StringBuilder mail = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".")
                            mail.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Interlocked.Increment(ref count) + ".eml";
                        File.WriteAllText(Path.Combine(folder, name), mail.ToString());
                        writer.WriteLine("250 kept as " + name);
                    }
                    else if (verb == "QUIT") { writer.WriteLine("221 bye"); return; }
                    else writer.WriteLine("250 OK");
                }
            }
        }
    }
}
