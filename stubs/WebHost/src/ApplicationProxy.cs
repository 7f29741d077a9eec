// Part of the stand-in web server (see Program.cs): the object that lives in the site's application domain and
// runs requests through HttpRuntime.
using System;
using System.Threading;
using System.Web;

namespace WebHost
{
    [Serializable]
    public class RequestData
    {
        public string Method;
        public string RawUrl;
        public string Path;
        public string Query;
        public string Protocol;
        public bool Secure;
        public string[][] Headers;
        public byte[] Body;
        public string RemoteAddress;
        public int RemotePort;
        public string LocalAddress;
        public int LocalPort;
        public byte[] ClientCertificate;
    }

    [Serializable]
    public class ResponseData
    {
        public int Status;
        public string StatusDescription;
        public string[][] Headers;
        public byte[] Body;
    }

    public class ApplicationProxy : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public ResponseData Process(RequestData request)
        {
            var worker = new WorkerRequest(request);
            HttpRuntime.ProcessRequest(worker);
            worker.Completed.WaitOne();
            return worker.GetResponse();
        }

        /// <summary>
        /// Ends the application (Application_End runs) and waits for its domain to unload.
        /// </summary>
        public void Shutdown()
        {
            var unloaded = new ManualResetEvent(false);
            AppDomain.CurrentDomain.DomainUnload += (s, e) => unloaded.Set();
            HttpRuntime.UnloadAppDomain();
            unloaded.WaitOne(TimeSpan.FromSeconds(10));
        }
    }
}
