// Part of the stand-in for the company's web service (customservice): hosts ASP.NET in this
// process (Debian's xsp4 crashes on this Mono). Program's HttpListener hands each request to
// AspNetHost, which lives in the ASP.NET application domain and runs it through HttpRuntime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace CustomsServer
{
    [Serializable]
    public class Reply
    {
        public int Status = 200;
        public string StatusText = "OK";
        public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        public byte[] Body;
    }

    public class AspNetHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        // Settings for the service class, which runs in this domain.
        public void Configure(string dataFolder) { Database.DataFolder = dataFolder; }

        public Reply Process(string verb, string page, string query, string contentType, string soapAction,
            byte[] body, string localAddress, int localPort, string remoteAddress)
        {
            Worker wr = new Worker(page, query, verb, contentType, soapAction, body, localAddress, localPort, remoteAddress);
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            wr.Reply.Body = wr.Output.ToArray();
            return wr.Reply;
        }
    }

    // One request: verb, content type, SOAPAction header and a preloaded body.
    class Worker : SimpleWorkerRequest
    {
        readonly string verb, contentType, soapAction, localAddress, remoteAddress;
        readonly byte[] body;
        readonly int localPort;
        public readonly Reply Reply = new Reply();
        public readonly MemoryStream Output = new MemoryStream();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public Worker(string page, string query, string verb, string contentType, string soapAction, byte[] body,
            string localAddress, int localPort, string remoteAddress)
            : base(page, query, TextWriter.Null)
        {
            this.verb = verb; this.contentType = contentType; this.soapAction = soapAction; this.body = body ?? new byte[0];
            this.localAddress = localAddress; this.localPort = localPort; this.remoteAddress = remoteAddress;
        }

        /// <summary>
        /// SimpleWorkerRequest on its own reports every request as a GET without a body. These
        /// overrides give the real verb, Content-Type, Content-Length and SOAPAction, and hand over
        /// the whole body as preloaded, so a SOAP POST reaches the service.
        /// </summary>
        public override string GetHttpVerbName() { return verb; }
        public override string GetLocalAddress() { return localAddress; }
        public override int GetLocalPort() { return localPort; }
        public override string GetRemoteAddress() { return remoteAddress; }

        public override string GetKnownRequestHeader(int index)
        {
            if (index == HeaderContentType) return contentType;
            if (index == HeaderContentLength) return body.Length.ToString();
            return null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return string.Equals(name, "SOAPAction", StringComparison.OrdinalIgnoreCase) ? soapAction : null;
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            return soapAction == null ? new string[0][] : new[] { new[] { "SOAPAction", soapAction } };
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Reply.Status = statusCode; Reply.StatusText = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            Reply.Headers.Add(new KeyValuePair<string, string>(GetKnownResponseHeaderName(index), value));
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            Reply.Headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { Done.Set(); }
    }
}
