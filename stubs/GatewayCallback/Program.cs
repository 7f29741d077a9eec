// Stand-in for the callback web service of a gateway ("AuthenticationService", SOAP 1.1 document/literal), which
// the gateway itself serves. It listens on 127.0.0.1 and answers GetAccessInformation and Logout for the sessions
// in the file it is given: one a line, "sessionid user domain [condition,condition...]"; '#' starts a comment. A
// known session with the same user and domain gets status 0 and its access information; any other gets status 1.
// Logout ends the session.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace GatewayCallback
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Service = "http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0";

        private class Session
        {
            public string User;
            public string Domain;
            public string[] Conditions;
        }

        public static int Main(string[] args)
        {
            int port = 0;
            string sessionsFile = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i].TrimStart('-'))
                {
                    case "port": port = int.Parse(args[i + 1]); break;
                    case "sessions": sessionsFile = args[i + 1]; break;
                }
            }

            if (port <= 0 || sessionsFile == null)
            {
                Console.Error.WriteLine("usage: GatewayCallback.exe --port N --sessions <file>");
                return 2;
            }

            var sessions = new ConcurrentDictionary<string, Session>();
            foreach (var f in File.ReadAllLines(sessionsFile)
                .Select(l => l.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f.Length >= 3))
            {
                sessions[f[0]] = new Session { User = f[1], Domain = f[2] == "-" ? string.Empty : f[2], Conditions = f.Length > 3 ? f[3].Split(',') : new string[0] };
            }

            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("GatewayCallback: {0} sessions on http://127.0.0.1:{1}/", sessions.Count, port);
            while (true)
            {
                var context = listener.GetContext();
                // No connection is kept for another request: Mono's listener drops one idle for 15 s under the client.
                context.Response.KeepAlive = false;
                try
                {
                    Answer(context, sessions);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("GatewayCallback: " + ex.Message);
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                }
            }
        }

        private static void Answer(HttpListenerContext context, ConcurrentDictionary<string, Session> sessions)
        {
            XDocument request = XDocument.Load(context.Request.InputStream);
            XElement call = request.Root.Element(Soap + "Body").Elements().First();
            Func<string, string> arg = name => (string)call.Element(Service + name);
            string sessionId = arg("sessionId"), user = arg("username"), domain = arg("domain");

            Session session;
            bool known = sessionId != null && sessions.TryGetValue(sessionId, out session)
                         && string.Equals(session.User, user, StringComparison.OrdinalIgnoreCase)
                         && string.Equals(session.Domain ?? string.Empty, domain ?? string.Empty, StringComparison.OrdinalIgnoreCase);
            sessions.TryGetValue(sessionId ?? string.Empty, out session);
            Console.WriteLine("{0} {1} {2}\\{3}: {4}", call.Name.LocalName, sessionId, domain, user, known ? "known" : "unknown");

            XElement result;
            if (call.Name == Service + "GetAccessInformation")
            {
                result = new XElement(Service + "GetAccessInformationResult", Status(known));
                if (known)
                {
                    // Apart from the conditions, every known session gets the same fixed farm
                    // name, farm ID and access mode. The client name and logon evidence are built
                    // from the session ID and user, and ClientAddress is the address of whoever
                    // called this service.
                    result.Add(
                        new XElement(Service + "ClientAddress", context.Request.RemoteEndPoint.Address.ToString()),
                        new XElement(Service + "FarmName", "Farm1"),
                        new XElement(Service + "FarmId", "1"),
                        new XElement(Service + "MpsAccessMode", "Full"),
                        new XElement(Service + "MpsClientName", "client-" + sessionId),
                        new XElement(Service + "SmartAccessConditions", session.Conditions.Select(c => new XElement(Service + "string", c))),
                        new XElement(Service + "LogonEvidence", Convert.ToBase64String(Encoding.UTF8.GetBytes(sessionId + ":" + user))));
                }
            }
            else if (call.Name == Service + "Logout")
            {
                Session removed;
                result = new XElement(Service + "LogoutResult", Status(known && sessions.TryRemove(sessionId, out removed)));
            }
            else
            {
                throw new InvalidOperationException("Unknown operation " + call.Name);
            }

            var response = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Service + (call.Name.LocalName + "Response"), result))));
            byte[] body = Encoding.UTF8.GetBytes(response.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static object[] Status(bool ok)
        {
            return new object[] { new XElement(Service + "StatusCode", ok ? 0 : 1), new XElement(Service + "StatusString", ok ? "OK" : "Unknown session") };
        }
    }
}
