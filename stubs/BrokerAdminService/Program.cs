// Stand-in for the broker admin service: an ASP.NET Core host serving 001's IBrokerAdminService
// over SOAP (SoapCore) on 127.0.0.1, answering from objects held in memory.
using System;
using System.IO;
using System.ServiceModel.Channels;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obrotro.Broker.Admin.SDK;
using SoapCore;

namespace Obrotro.Broker.Admin.Stub
{
    public static class Program
    {
        public const string ServicePath = "/Obrotro/BrokerAdminService/v2";

        public static void Main(string[] args)
        {
            int port = 8090;
            var store = new BrokerStore();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--seed")
                {
                    store.Seed(File.ReadAllText(args[i + 1]));
                }
            }

            var app = Build(port, store);
            Console.WriteLine("Broker admin service stand-in listening on http://127.0.0.1:" + port + ServicePath);
            app.Run();
        }

        /// <summary>
        /// The service host on 127.0.0.1:<paramref name="port"/>, serving <paramref name="store"/>.
        /// </summary>
        public static WebApplication Build(int port, BrokerStore store)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            builder.Services.AddSoapCore();
            builder.Services.AddHttpContextAccessor();
            var contract = ServedContract.Build();
            builder.Services.AddSingleton(contract, provider => BrokerAdminDispatcher.Create(contract, store, provider.GetRequiredService<IHttpContextAccessor>()));
            store.Address = "http://127.0.0.1:" + port + ServicePath;
            var app = builder.Build();
            app.Use(PrepareRequest);
            ((IApplicationBuilder)app).UseSoapEndpoint(contract, ServicePath, new SoapEncoderOptions { MessageVersion = MessageVersion.Soap12WSAddressing10 }, SoapSerializer.DataContractSerializer);
            return app;
        }

        private static readonly Regex NilElement = new Regex(@"<(\w+)\s[^<>]*?\bi:nil=""true""[^<>]*/>");

        private static readonly Regex Action = new Regex(@"IBrokerAdminService/(\w+)</");

        private static readonly Regex TrustHeader = new Regex(@"<TrustBearerToken [^>]*>([^<]*)</TrustBearerToken>");

        // SoapCore answers 400 to a nil array argument (such as propertyList=null), so a nil array
        // argument is sent on as an empty array, which the store reads as none. The trust bearer token
        // header is kept for the dispatcher to check.
        private static async Task PrepareRequest(HttpContext context, Func<Task> next)
        {
            if (context.Request.Method == "POST")
            {
                string body;
                using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
                {
                    body = await reader.ReadToEndAsync();
                }

                var action = Action.Match(body);
                var method = action.Success ? typeof(IBrokerAdminService).GetMethod(action.Groups[1].Value) : null;
                if (method != null)
                {
                    body = NilElement.Replace(body, m => Array.Exists(method.GetParameters(), p => p.Name == m.Groups[1].Value && p.ParameterType.IsArray)
                        ? "<" + m.Groups[1].Value + " />" : m.Value);
                }

                var token = TrustHeader.Match(body);
                context.Items["TrustBearerToken"] = token.Success ? token.Groups[1].Value : null;
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Request.Body = new MemoryStream(bytes);
                context.Request.ContentLength = bytes.Length;
            }

            await next();
        }
    }
}
