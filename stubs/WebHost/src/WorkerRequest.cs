// Part of the stand-in web server (see Program.cs): one request as HttpRuntime sees it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Hosting;

namespace WebHost
{
    /// <summary>
    /// SimpleWorkerRequest writes the answer to the TextWriter it is given; the base here gets
    /// TextWriter.Null, and the status, headers and body are kept in these fields instead, for
    /// GetResponse to read back.
    /// </summary>
    public class WorkerRequest : SimpleWorkerRequest
    {
        private readonly RequestData request;
        private readonly List<string[]> responseHeaders = new List<string[]>();
        private readonly MemoryStream responseBody = new MemoryStream();
        private int status = 200;
        private string statusDescription;

        public WorkerRequest(RequestData request)
            : base(request.Path.TrimStart('/'), request.Query, TextWriter.Null)
        {
            this.request = request;
            this.Completed = new ManualResetEvent(false);
        }

        public ManualResetEvent Completed { get; private set; }

        public ResponseData GetResponse()
        {
            return new ResponseData { Status = this.status, StatusDescription = this.statusDescription, Headers = this.responseHeaders.ToArray(), Body = this.responseBody.ToArray() };
        }

        /// <summary>
        /// SimpleWorkerRequest answers GET, HTTP/1.0 and fixed local addresses for every request;
        /// these overrides return the client's own method, version, addresses and ports from
        /// RequestData.
        /// </summary>
        public override string GetHttpVerbName() { return this.request.Method; }

        /// <summary>
        /// The host sends each answer whole, with its length, so System.Web must not frame it in chunks: Mono's
        /// HttpResponse chunks an HTTP/1.1 answer that is written unbuffered unless the gateway interface is CGI.
        /// </summary>
        public override string GetServerVariable(string name)
        {
            if (name == "CERT_FLAGS")
            {
                // Bit 1: the client sent a certificate (Request.ClientCertificate.IsPresent), as IIS says.
                return this.request.ClientCertificate == null ? "0" : "1";
            }

            return name == "GATEWAY_INTERFACE" ? "CGI/1.1" : base.GetServerVariable(name);
        }

        public override byte[] GetClientCertificate() { return this.request.ClientCertificate ?? new byte[0]; }

        public override string GetHttpVersion() { return this.request.Protocol; }

        public override string GetRawUrl() { return this.request.RawUrl; }

        public override string GetUriPath() { return this.request.Path; }

        /// <summary>The whole path is the file's (SimpleWorkerRequest would take only its first segment), as IIS gives it.</summary>
        public override string GetFilePath() { return this.request.Path; }

        public override string GetPathInfo() { return string.Empty; }

        public override string GetQueryString() { return this.request.Query; }

        public override string GetRemoteAddress() { return this.request.RemoteAddress; }

        public override int GetRemotePort() { return this.request.RemotePort; }

        public override string GetLocalAddress() { return this.request.LocalAddress; }

        public override int GetLocalPort() { return this.request.LocalPort; }

        public override string GetServerName() { return this.request.LocalAddress; }

        public override bool IsSecure() { return this.request.Secure; }

        public override string GetKnownRequestHeader(int index)
        {
            return this.FindHeader(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return this.FindHeader(name);
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            return this.request.Headers.Where(h => GetKnownRequestHeaderIndex(h[0]) < 0).ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return this.request.Body; }

        public override int GetPreloadedEntityBodyLength() { return this.request.Body.Length; }

        public override int GetTotalEntityBodyLength() { return this.request.Body.Length; }

        public override bool IsEntireEntityBodyIsPreloaded() { return true; }

        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            this.status = statusCode;
            this.statusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            this.responseHeaders.Add(new[] { GetKnownResponseHeaderName(index), value });
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            this.responseHeaders.Add(new[] { name, value });
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            this.responseBody.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var file = File.OpenRead(filename))
            {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length];
                int read = file.Read(buffer, 0, buffer.Length);
                this.responseBody.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// SimpleWorkerRequest leaves FlushResponse and EndOfRequest empty; here a final flush,
        /// CloseConnection or EndOfRequest sets Completed.
        /// </summary>
        public override void FlushResponse(bool finalFlush)
        {
            if (finalFlush)
            {
                this.Completed.Set();
            }
        }

        public override void CloseConnection()
        {
            this.Completed.Set();
        }

        public override void EndOfRequest()
        {
            this.Completed.Set();
        }

        private string FindHeader(string name)
        {
            var header = this.request.Headers.FirstOrDefault(h => string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase));
            return header == null ? null : header[1];
        }
    }
}
