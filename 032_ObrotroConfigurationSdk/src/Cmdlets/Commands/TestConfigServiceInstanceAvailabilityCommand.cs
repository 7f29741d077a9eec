using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Obrotro.Configuration.Sdk.Cmdlets.Registration.Commands;
using Obrotro.Fma.Sdk;
using Obrotro.Fma.Sdk.Platform.Abstractions;

namespace Obrotro.Configuration.Sdk.Cmdlets.Commands
{
    /// <summary>
    /// Probes every piped service instance over HTTP in parallel and emits each one with Status and
    /// ResponseTime added.
    /// </summary>
    [OutputType(typeof(PSObject))]
    [Cmdlet(VerbsDiagnostic.Test, "ConfigServiceInstanceAvailability")]
    public sealed class TestConfigServiceInstanceAvailabilityCommand : WcfCmdletBase
    {
        #region Commandline Parameters
        /// <summary>
        /// <para type="description">The service to test.</para>
        /// </summary>
        [Parameter(Mandatory = true, Position = 1, ValueFromPipeline = true)]
        [PSObjectToServiceInstanceConverter]
        public ServiceInstance[] ServiceInstance{ get; set; }

        /// <summary>
        /// <para type="description">The maximum number of seconds to wait</para>
        /// </summary>
        [Parameter]
        public int MaxDelaySeconds { get; set; }

        /// <summary>
        /// <para type="description">Wait for at least one of each service type before returning results</para>
        /// </summary>
        [Parameter]
        public SwitchParameter ForceWaitForOneOfEachType { get; set; }
        #endregion

        /// <summary>
        /// Setting timedOut ends the timer wait early; allDone tells the command thread and late
        /// workers that results are final.
        /// </summary>
        private readonly IEventWaitHandle timedOut = Time.CreateManualResetEvent(false);
        private readonly IEventWaitHandle allDone = Time.CreateManualResetEvent(false);
        /// <summary>
        /// Worker threads may not write verbose output, so their messages are queued here and
        /// flushed on the command thread.
        /// </summary>
        private readonly List<string> deferVerbose = new List<string>();
        private readonly List<Report> services = new List<Report>();

        public TestConfigServiceInstanceAvailabilityCommand()
        {
        }

        private class Report
        {
            public ServiceInstance Service { get; set; }

            public Availability Status { get; set; }

            public TimeSpan ResponseTime { get; set; }
        }

        private int TargetCount { get; set; }

        private DateTime start;

        protected override void BeginProcessing()
        {
            timedOut.Reset();
            allDone.Reset();
            base.BeginProcessing();
        }

        protected override void ProcessRecord()
        {
            if (ServiceInstance != null)
            {
                // Instances not bound as wcf_HTTP_kerb are marked Responding up front and never
                // probed; only Unknown entries get a request. ResponseTime starts at
                // TimeSpan.MaxValue so unprobed entries show no measured time.
                var requested = ServiceInstance.Select(x => new Report { Service = x, Status = x.Binding != "wcf_HTTP_kerb" ? Availability.Responding : Availability.Unknown, ResponseTime = TimeSpan.MaxValue });
                services.AddRange(requested);
            }
        }

        protected override void StopProcessing()
        {
            // Force all waits to end
            timedOut.Set();
            allDone.Set();

            // Outputs are written immediately on Ctrl+C, so entries still Unknown are reported as
            // Unknown.
            ProcessOutputs();
        }

        protected override void EndProcessing()
        {
            // Non-positive or excessive values mean wait indefinitely
            int maxDelayInMs = (MaxDelaySeconds <= 0 || MaxDelaySeconds > 2000000) ? -1 : MaxDelaySeconds * 1000;
            VerboseWriter("TimeOut = " + maxDelayInMs);
            VerboseWriter("Service count = " + services.Count);

            // This value is used for 'forced weighted' waits and indicates how many distinct service types there are in the filtered list.
            TargetCount = CountTypes(services, Availability.Unknown);
            VerboseWriter("Type Count = " + TargetCount);

            // The request list comprises the services that haven't been discounted already (i.e. those bound as wcf_HTTP_kerb)
            var requests = services.Where(x => x.Status == Availability.Unknown).ToList();
            VerboseWriter("Request count = " + requests.Count);

            // Start timing
            start = Time.UtcNow;

            // Launch the requests
            var threads = new List<Thread>();
            requests.ForEach(x =>
                {
                    // One thread per request, so the thread count grows with the number of probed
                    // instances.
                    var thread = new Thread(() => LaunchRequest(x, maxDelayInMs));
                    thread.Start();
                    threads.Add(thread);
                });
            VerboseWriter("Requests launched");

            // If any requests were started, wait until the timer expires
            if (requests.Count > 0 && !Stopping)
            {
                VerboseWriter("Waiting");
                var delay = Time.UtcNow - start;
                VerboseWriter(delay.ToString());
                // Wait for the timer to expire
                timedOut.WaitOne(maxDelayInMs);
                VerboseWriter("Timer expired");
                // If a forced wait for one of each type is suppresed, just wait for the request threads
                if (!ForceWaitForOneOfEachType.IsPresent)
                {
                    allDone.Set();
                }
                // Without the switch, allDone has just been set and this returns at once. With it,
                // this blocks until one of each type responds, every probe finishes, or the
                // command is stopped, even after the timer expired.
                allDone.WaitOne();
                VerboseWriter("ForceWait expired");
            }

            // Pass deferred messages from other threads to the command thread
            lock(deferVerbose)
            {
                // The flush happens after the waits, so worker messages appear only once the
                // waiting is over.
                deferVerbose.ForEach(VerboseWriter);
            }

            VerboseWriter("Composing output");
            // Synchronously write the objects.
            ProcessOutputs();
            VerboseWriter((Time.UtcNow - start).ToString());
        }

        /// <summary>
        /// Abstract method implementation.
        /// </summary>
        protected override ReturnRecord Process()
        {
            // Unused here, because this command overrides the pipeline methods directly.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Count the number of distinct types that have the given availability.
        /// </summary>
        /// <param name="services">the set of services</param>
        /// <param name="target">the required availability of the set to count</param>
        /// <returns>the count of distinct types</returns>
        private static int CountTypes(IEnumerable<Report> services, Availability target)
        {
            // The NUL separator keeps pairs such as "ab"+"c" and "a"+"bc" from merging into one
            // key.
            return services.Where(x => x.Status == target).Select(x => x.Service.ServiceType + "\0" + x.Service.InterfaceType).Distinct().Count();
        }

        /// <summary>
        /// Render a service to a PSObject.
        /// </summary>
        /// <param name="service">the service entry</param>
        /// <returns>a PSObject with the contents of the service plus Status and ResponseTime properties</returns>
        private static PSObject ToPSObject(Report service)
        {
            PSObject result = new PSObject();

            // Only properties declared on the instance's runtime type are copied, not inherited
            // ones.
            Array.ForEach<PropertyInfo>(service.Service.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance), x => result.Properties.Add(new PSNoteProperty(x.Name, x.GetValue(service.Service, null))));
            result.Properties.Add(new PSNoteProperty("Status", service.Status));
            result.Properties.Add(new PSNoteProperty("ResponseTime", service.ResponseTime));

            return result;
        }

        /// <summary>
        /// Thread-safe method to process the outputs.
        /// </summary>
        private void ProcessOutputs()
        {
            lock (services)
            {
                // The lock keeps workers from changing Status or ResponseTime while the report is
                // enumerated.
                WriteObject(services.Select(x => ToPSObject(x)), true);
            }
        }

        /// <summary>
        /// Launch a request to a specified service.
        /// </summary>
        /// <param name="service">detail about the service to check</param>
        /// <param name="maxDelayInMs">maximum wait time in milliseconds</param>
        /// <remarks>
        /// This method is normally launched in multiple worker threads.
        /// When the request terminates or aborts, the ResponseTime property of the service gets updated with the elapsed time.
        /// The thread terminates after updating the status.
        /// </remarks>
        private void LaunchRequest(Report service, int maxDelayInMs)
        {
            Availability status = Availability.NotResponding;
            DateTime when = Time.UtcNow;

            HttpWebRequest request = null; 
            try
            {
                DeferVerbose(service.Service.Address);
                request = (HttpWebRequest)WebRequest.Create(service.Service.Address);
                // Without a positive limit the request keeps HttpWebRequest's own default timeout.
                if (maxDelayInMs > 0)
                {
                    request.Timeout = maxDelayInMs;
                }
                // Clearing the proxy sends the probe straight to the endpoint rather than through
                // a system proxy.
                request.Proxy = null; 
                request.Method = "POST";
                request.ContentType = "application/soap+xml";

                // An empty SOAP envelope is enough to get any HTTP answer from the endpoint.
                string requestString = @"<s:Envelope xmlns:s=""http://schemas.xmlsoap.org/soap/envelope/""><s:Body></s:Body> </s:Envelope>";

                UTF8Encoding encoding = new UTF8Encoding();
                byte[] payload = encoding.GetBytes(requestString);
                request.ContentLength = payload.Length;

                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(payload, 0, payload.Length);
                }

                // Check that the command hasn't been cancelled since the point it was started
                if (!allDone.WaitOne(0))
                {
                    var response = (HttpWebResponse)request.GetResponse();
                    response.Close();
                    status = Availability.Responding;
                }
            }

            // We are looking for 4xx responses.
            catch (WebException fault)
            {
                if (request != null)
                {
                    request.Abort();
                }
                DeferVerbose("Immediate response");
                // WebException is thrown for any error status code.
                // Individual messages can't be checked, as localized ones wouldn't match.
                // If this is so, then the service is responding, even though odd, else its not
                if (fault.Response != null && (int)((HttpWebResponse)fault.Response).StatusCode < 500)
                {
                    status = Availability.Responding;
                }
            }
            catch (Exception otherFault)
            {
                if (request != null)
                {
                    request.Abort();
                }
                string text = string.Format(CultureInfo.InvariantCulture, "Problem communicating with service at {0} : message {1} type {2}", service.Service.Address, otherFault.Message, otherFault.GetType());
                DeferVerbose(text);
            }

            // Every probe reaches this point, so the outstanding count can always drop to zero.
            UpdateStatus(service, status, when);
        }

        private void UpdateStatus(Report service, Availability status, DateTime when)
        {
            int count;
            
            lock(services)
            {
                service.Status = status;
                // The elapsed time covers the whole probe, including connecting and sending.
                service.ResponseTime = Time.UtcNow - when;
                string text = string.Format(CultureInfo.InvariantCulture, "Service at {0} is {1} after {2}", service.Service.Address, service.Status, service.ResponseTime);
                DeferVerbose(text);
                // 'Forced wait' termination condition is when one of each type is contacted
                if (ForceWaitForOneOfEachType.IsPresent)
                {
                    count = CountTypes(services, Availability.Responding);
                    // Responding already includes the entries not bound as wcf_HTTP_kerb, so the count can reach
                    // TargetCount sooner than the probes alone would.
                    if (count >= TargetCount)
                    {
                        DeferVerbose("One of each service type has responded");
                        allDone.Set();
                        timedOut.Set();
                    }
                }

                // Notify when a request retires and write some verbose output.
                int coutstanding = services.Where(x => x.Status == Availability.Unknown).Count();
                var message = string.Format(CultureInfo.InvariantCulture, "Service at {0} leaves {1} at {2}", service.Service.Address, coutstanding, Time.UtcNow - start);
                DeferVerbose(message);

                // When the last Unknown entry resolves, both waits are released even if the timer
                // has not expired.
                if (coutstanding == 0)
                {
                    DeferVerbose("All services have been tried");
                    timedOut.Set();
                    allDone.Set();
                }
            }
        }

        /// <summary>
        /// Defer a verbose message for execution on a safe thread.
        /// </summary>
        /// <param name="message">the message to write</param>
        /// <remarks>
        /// Verbose output cannot be written from other threads, and the messages generated are normally reported in parallel,
        /// therefore the outputs need to be delayed.
        /// </remarks>
        private void DeferVerbose(string message)
        {
            // Worker threads call this concurrently, so every access to the list goes through this
            // lock.
            lock (deferVerbose)
            {
                deferVerbose.Add(message);
            }
        }
    }
}
