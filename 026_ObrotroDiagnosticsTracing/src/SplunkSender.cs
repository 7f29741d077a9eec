/*
 * Queues trace events from any thread and hands them to one background worker thread per instance.
 * That worker either posts them as batched JSON records to a Splunk HTTP Event Collector, appends
 * those batches to a log file in a folder, or writes a line-oriented format to a rotating file.
 * Instances are shared through a static table of weak references keyed by index plus file path or
 * collector URI, and are reference counted: GetInstance adds a reference, Dispose removes one, and
 * the last release stops the worker. Producers enqueue and signal an AutoResetEvent; the worker
 * waits on it with the flush interval as timeout, then drains the queue into a StringBuilder
 * batch. While posts fail, the HTTP worker backs off exponentially and spools batches to a
 * temp-folder backlog file, which BacklogReader later replays line by line, storing its resume
 * offset in the file header. Clearing m_thread is the stop signal the worker loops check.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Numerics;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using SC = System.Collections;
using SCG = System.Collections.Generic;

namespace Obrotro.Diagnostics.Tracing
{
    public sealed class SplunkSender : IDisposable
    {
        public const ThreadPriority DefaultPriority = ThreadPriority.Normal;

        /// <summary>
        /// Batch limit that the HTTP constructor and the folder-mode constructor assign to
        /// MaxEventsPerBatch: the worker posts or writes once this many records are in its
        /// StringBuilder.
        /// </summary>
        public const int DefaultMaxEventsPerHttpRequest = 100;

        /// <summary>
        /// Batch limit for the rotating-file worker (isWorkspaceCloud true): after writing this
        /// many events in one wake-up it stops draining and checks whether the current file is due
        /// to be renamed.
        /// </summary>
        public const int DefaultMaxEventsPerFile = 100000;

        /// <summary>
        /// When the batch text passes this many characters, the record that pushed it over is held
        /// back as pendingEvent and starts the next batch.
        /// </summary>
        public const int DefaultMaxBatchCharLength = 2000000;

        /// <summary>
        /// Upper bound on one record's characters, enforced only by shortening its Message field;
        /// the properties written before the message are never cut.
        /// </summary>
        public const int DefaultMaxEventCharLength = 20000;

        /// <summary>
        /// Message text beyond this many characters is cut before JSON escaping, so the escaped
        /// text can be longer than this.
        /// </summary>
        public const int DefaultMaxMessageCharLength = 6000;

        /// <summary>
        /// Queue length at which Send and SendAndFlush start dropping events and counting them for
        /// the once-a-minute throttling report.
        /// </summary>
        public const int DefaultThrottlingThreshold = 50000;

        public const string DefaultSourceType = "Obrotro.Diagnostics.Tracing";

        public const bool DefaultEmbedJsonAlways = false;

        public const int DefaultBacklogTrailCount = 10;


        /// <summary>
        /// Read once in the type initializer from the AssemblyFileVersionAttribute of this
        /// assembly; the assembly must carry that attribute, since Version is read from the lookup
        /// result without a null check. Used when neither the event nor the Version property
        /// supplies a version.
        /// </summary>
        public static readonly string DefaultVersion = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute))).Version;

        /// <summary>
        /// Tick count of the Unix epoch; subtracting it from a UTC time's Ticks gives
        /// 100-nanosecond units since 1970, which the worker turns into each record's time field.
        /// </summary>
        private static readonly long s_epochOffset = DateTime.UnixEpoch.Ticks;

        /// <summary>
        /// Registry of live senders, keyed by index + ":" + output file or collector URI and
        /// compared case-insensitively, so paths that differ only in letter case share one sender.
        /// WeakReference lets an instance nobody holds be collected; every access takes a lock on
        /// this dictionary.
        /// </summary>
        private static readonly Dictionary<string, WeakReference> s_instances = new Dictionary<string, WeakReference>(StringComparer.OrdinalIgnoreCase);

        private const string c_httpContentTypeMedia = "application/json";
        private readonly TraceModule m_traceModule;
        private readonly Uri m_httpEventCollectorUri;
        private readonly string m_splunkIndex;
        /// <summary>
        /// Null for the HTTP sender. In folder mode it is the folder path without its trailing
        /// separator; for the rotating-file worker it is the full file path. WorkerThread treats
        /// non-null as the signal to write batches to disk instead of posting them.
        /// </summary>
        private readonly string m_outputFile;
        private HttpClient m_httpClient;
        /// <summary>
        /// Backlog file being replayed; while non-null, replay is unfinished and UploadBacklog
        /// resumes from it on the next call instead of enumerating files again.
        /// </summary>
        private BacklogReader m_backlogReader;
        /// <summary>
        /// Worker thread; QueueExit swaps it to null, and the worker loops, UploadBacklog and Delay
        /// read null as the request to stop.
        /// </summary>
        private Thread m_thread;
        /// <summary>
        /// Wakes the worker early. It is auto-reset, so several Set calls before the worker waits
        /// count as one wake-up. Created before the thread starts; QueueExit disposes and clears
        /// it.
        /// </summary>
        private AutoResetEvent m_event;

        private string m_version = DefaultVersion;
        private string m_host = Environment.MachineName;
        private string m_sourceType = DefaultSourceType;

        private int m_backlogTrailCount = DefaultBacklogTrailCount;

        /// <summary>
        /// Starts at 1 for the GetInstance call that creates the instance; AddRef and Dispose
        /// change it with Interlocked operations.
        /// </summary>
        private int m_refCount = 1;
        /// <summary>
        /// Its token is passed to every PostAsync call. QueueExit schedules cancellation 5 seconds
        /// out unless FlushOnShutdown is set, so a post still in flight then ends with
        /// TaskCanceledException.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Filled by any number of producer threads and drained only by the worker; events leave in
        /// the order they were queued.
        /// </summary>
        private readonly ConcurrentQueue<IEventTrace> m_queue = new ConcurrentQueue<IEventTrace>();

        private ThreadPriority m_priority = ThreadPriority.Normal;

        private int m_maxMessageCharLength;
        private int m_maxEventCharLength;
        private int m_maxBatchCharLength;
        private int m_maxEventsPerBatch;
        private int m_throttlingThreshold = DefaultThrottlingThreshold;

        /// <summary>
        /// Events dropped by throttling since the last minute tick; producers increment it with
        /// Interlocked and the worker reads and resets it with Interlocked.Exchange.
        /// </summary>
        private long m_skippedByThrottlingCount;
        /// <summary>
        /// Sixty one-minute samples, so its Average covers the last hour of drop counts. The field
        /// is not readonly because MovingAverage is a mutable struct: on a readonly field, each
        /// Record call would change a copy.
        /// </summary>
        private MovingAverage m_skippedByThrottling = new MovingAverage(60);

        /// <summary>
        /// Name of an object that wraps the event's properties, or null to write them directly into
        /// the event object.
        /// </summary>
        private string m_propertiesWrapper;
        /// <summary>
        /// Property keys that are lifted out of that wrapper and written at the event object's top
        /// level after it.
        /// </summary>
        private string[] m_propertiesWrapperExclude;
        /// <summary>
        /// Property keys the HTTP worker never writes; the names ProcessId and ThreadId also
        /// suppress those two fields.
        /// </summary>
        private string[] m_excludedProperties;

        private bool m_isDisposed;


        /// <summary>Priority of the worker thread that handles writes to Splunk.</summary>
        public ThreadPriority Priority
        {
            get => m_priority;
            set
            {
                // Returns early so an unchanged value does not touch the thread.
                if (m_priority == value)
                    return;

                m_priority = value;

                // Copied to a local because QueueExit can set m_thread to null from another thread
                // between the check and the assignment.
                Thread thread = m_thread;
                if (thread != null && thread.Priority != m_priority)
                    thread.Priority = m_priority;
            }
        }


        /// <summary>
        /// Wait timeout for the HTTP and folder-mode worker.
        /// </summary>
        public static TimeSpan DefaultAutoFlushInterval => TimeSpan.FromSeconds(30);

        /// <summary>
        /// Wait timeout and file rotation age for the rotating-file worker.
        /// </summary>
        public static TimeSpan DefaultAutoFlushIntervalCC => TimeSpan.FromSeconds(30);


        /// <summary>The delay to write output.</summary>
        public TimeSpan AutoFlushInterval { get; set; }

        /// <summary>Sets the maximum size, in events, of an event batch.</summary>
        public int MaxEventsPerBatch
        {
            get => m_maxEventsPerBatch;
            // Floored at 1, so a batch holds at least one record. ThrottlingThreshold is floored
            // against this value only when the threshold itself is set, so raising the batch size
            // later does not raise the threshold.
            set => m_maxEventsPerBatch = Math.Max(value, 1);
        }

        /// <summary>Sets a threshold at which batches are to be flushed even if the count is below <value>MaxEventsPerBatch</value>.</summary>
        public int MaxBatchCharLength
        {
            get => m_maxBatchCharLength;
            // Floored at the current MaxEventCharLength, so set that first: with the default
            // 20000, assigning 5000 here stores 20000.
            set => m_maxBatchCharLength = Math.Max(value, m_maxEventCharLength);
        }

        /// <summary>Set the maximum size of an event that is allowed.</summary>
        public int MaxEventCharLength
        {
            get => m_maxEventCharLength;
            // Floored at 1000 characters.
            set => m_maxEventCharLength = Math.Max(value, 1000);
        }

        /// <summary>Set the maximum size, in characters, of the Message field in an event. Longer messages are truncated.</summary>
        public int MaxMessageCharLength
        {
            get => m_maxMessageCharLength;
            // Floored at 200 characters; the cap applies to the raw message before escaping.
            set => m_maxMessageCharLength = Math.Max(value, 200);
        }

        /// <summary>Sets the limit how many Splunk destined records are *queued*. It must be greater than or equal to <value>MaxEventsPerBatch</value>.</summary>
        public int ThrottlingThreshold
        {
            get => m_throttlingThreshold;
            // Floored at the current MaxEventsPerBatch; with the default 100, assigning 10 stores
            // 100.
            set => m_throttlingThreshold = Math.Max(value, m_maxEventsPerBatch);
        }

        /// <summary>HTTP Event Collector uri.</summary>
        public Uri HttpEventCollectorUri => m_httpEventCollectorUri;

        /// <summary>Splunk index, if any.</summary>
        public string SplunkIndex => m_splunkIndex;

        /// <summary>
        /// Read back from the Authorization header set in the HTTP constructor; null for file
        /// senders, whose HttpClient is never created, and after disposal.
        /// </summary>
        public string SplunkToken => m_httpClient?.DefaultRequestHeaders?.Authorization?.Parameter;

        /// <summary>Output folder for CDF, if any.</summary>
        public string OutputFile => m_outputFile;

        /// <summary>
        /// Blank values are stored as null, so records fall back to DefaultVersion unless the event
        /// carries its own version.
        /// </summary>
        public string Version { get => m_version; set => m_version = string.IsNullOrWhiteSpace(value) ? null : value; }

        /// <summary>
        /// Defaults to the machine name; a blank value stores null, and both workers then leave the
        /// host field out.
        /// </summary>
        public string Host { get => m_host; set => m_host = string.IsNullOrWhiteSpace(value) ? null : value; }

        /// <summary>
        /// A blank value stores null; records then use the event's own source type or, failing
        /// that, DefaultSourceType.
        /// </summary>
        public string SourceType { get => m_sourceType; set => m_sourceType = string.IsNullOrWhiteSpace(value) ? null : value; }

        /// <summary>
        /// A blank value stores null, which turns the wrapper off.
        /// </summary>
        public string PropertiesWrapper { get => m_propertiesWrapper; set => m_propertiesWrapper = string.IsNullOrWhiteSpace(value) ? null : value; }

        /// <summary>
        /// Entries are trimmed and copied to an array; assigning null throws from Select. Only the
        /// HTTP worker reads this list.
        /// </summary>
        public SCG.IEnumerable<string> PropertiesWrapperExclude { get => m_propertiesWrapperExclude; set => m_propertiesWrapperExclude = value.Select((s) => s.Trim()).ToArray(); }

        /// <summary>
        /// Entries are trimmed; assigning null throws. Only the HTTP worker reads it, matching
        /// ordinally and case-sensitively against the raw key, before the ✹ renames and before any
        /// @ prefix is removed.
        /// </summary>
        public SCG.IEnumerable<string> ExcludedProperties { get => m_excludedProperties; set => m_excludedProperties = value.Select((s) => s.Trim()).ToArray(); }


        /// <summary>
        /// When true, a value that starts with { and ends with }, or starts with [ and ends with ],
        /// is written as raw JSON even without the @ key prefix.
        /// </summary>
        public bool EmbedJsonAlways { get; set; }

        /// <summary>Number of last written files that should be retained in the Splunk event log files.</summary>
        public int BacklogTrailCount
        {
            get => m_backlogTrailCount;
            // Floored at 1; passed as the trail count to every backlog file provider this class
            // creates.
            set => m_backlogTrailCount = Math.Max(1, value);
        }

        /// <summary>Count of usage of this instance.</summary>
        public int RefCount => m_refCount;

        /// <summary>
        /// When true, a stopped worker still drains the queue once after its final wake-up, and
        /// QueueExit does not cancel in-flight posts.
        /// </summary>
        public bool FlushOnShutdown { get; set; }


        /// <summary>
        /// Null events are ignored. While fewer than MaxEventsPerBatch events are queued, an event
        /// is only enqueued and the worker's timed wait picks it up. From a full batch up to
        /// ThrottlingThreshold, it is enqueued and the worker is signalled. At the threshold, it is
        /// dropped and counted. With the defaults: below 100 queued it just waits, from 100 to
        /// 49999 it also signals, and from 50000 on it is dropped.
        /// </summary>
        public void Send(IEventTrace eventTrace)
        {
            if (eventTrace == null)
                return;

            if (m_queue.Count >= m_maxEventsPerBatch)
            {
                // Even when the worker threat is functioning normally, 
                // when reaching the size of a batch we give it an opportunity to wake-up (and run while we finish queuing).
                // However, Set() calls do not accumulate (i.e. there is no counting semaphore in that API),
                // so we kind of nudge the thread but if it doesn't run, it's no big deal, as it will get all the events.

                if (m_queue.Count >= m_throttlingThreshold)
                {
                    Interlocked.Increment(ref m_skippedByThrottlingCount);
                    return;
                }

                m_queue.Enqueue(eventTrace);
                m_event.Set();
            }
            else
            {
                m_queue.Enqueue(eventTrace);
            }
        }
        /// <summary>
        /// Signals the worker after every enqueue, so the event goes out on the worker's next pass
        /// instead of waiting for a full batch or the timeout; it is still dropped and counted once
        /// the queue reaches ThrottlingThreshold.
        /// </summary>
        public void SendAndFlush(IEventTrace eventTrace)
        {
            if (eventTrace == null)
                return;

            if (m_queue.Count >= m_throttlingThreshold)
            {
                Interlocked.Increment(ref m_skippedByThrottlingCount);
                return;
            }

            m_queue.Enqueue(eventTrace);
            m_event.Set();
        }

        /// <summary>
        /// Only wakes the worker and returns; it does not wait for anything to be written.
        /// </summary>
        public void Flush()
        {
            // This function is only suited for batches smaller than MaxEventsPerBatch
            // because if it were bigger, it would effectivelly flush through the queue
            // and we know it cannot go faster than the network as batches are blocking.
            m_event.Set();
        }

        /// <summary>
        /// Overload without a Splunk index; the index is then null and the registry key starts with
        /// ":".
        /// </summary>
        public static SplunkSender GetInstance(string outputFile, bool isWorkspaceCloud, TraceModule traceModule = null) => GetInstance(null, outputFile, isWorkspaceCloud, traceModule);

        /// <summary>
        /// Returns the live sender registered for this index and output path after adding a
        /// reference to it, or creates and registers a new one; the lock makes concurrent callers
        /// with the same key share one instance. Each returned reference must be balanced by one
        /// Dispose call. With isWorkspaceCloud the path must name a file, otherwise a folder ending
        /// with the directory separator; the constructor enforces this.
        /// </summary>
        public static SplunkSender GetInstance(string splunkIndex, string outputFile, bool isWorkspaceCloud, TraceModule traceModule = null)
        {
            if (outputFile == null) throw new ArgumentNullException(nameof(outputFile));

            if (traceModule == null)
                traceModule = TraceModules.System;

            // The key uses the arguments as given, e.g. index "app" and folder "/var/log/x/" give
            // "app:/var/log/x/".
            string key = splunkIndex + ":" + outputFile;

            lock (s_instances)
            {
                SplunkSender instance;

                // A registered but collected instance fails IsAlive and is treated as absent.
                if (s_instances.TryGetValue(key, out WeakReference value) && value.IsAlive)
                {
                    instance = (SplunkSender)value.Target;
                    instance.AddRef();
                }
                else
                {
                    instance = new SplunkSender(splunkIndex, outputFile, isWorkspaceCloud, traceModule);
                    // A weak entry, so the registry alone does not keep the sender alive; Dispose
                    // removes the entry when the last reference is released.
                    s_instances.Add(key, new WeakReference(instance, trackResurrection: true));
                }

                return instance;
            }
        }

        /// <summary>
        /// HTTP overload without an index.
        /// </summary>
        public static SplunkSender GetInstance(string splunkToken, Uri httpEventCollectorUri, TraceModule traceModule = null)
            => GetInstance(null, splunkToken, httpEventCollectorUri, traceModule);

        /// <summary>
        /// Same sharing rules as the file overload, keyed by index and collector URI. The token is
        /// not part of the key, so a later call with the same URI and index gets the existing
        /// sender with its original token.
        /// </summary>
        public static SplunkSender GetInstance(string splunkIndex, string splunkToken, Uri httpEventCollectorUri, TraceModule traceModule = null)
        {
            if (splunkToken == null) throw new ArgumentNullException(nameof(splunkToken));
            if (httpEventCollectorUri == null) throw new ArgumentNullException(nameof(httpEventCollectorUri));

            if (traceModule == null)
                traceModule = TraceModules.System;

            string key = splunkIndex + ":" + httpEventCollectorUri?.ToString();

            lock (s_instances)
            {
                SplunkSender instance;

                if (s_instances.TryGetValue(key, out WeakReference value) && value.IsAlive)
                {
                    instance = (SplunkSender)value.Target;
                    instance.AddRef();
                }
                else
                {
                    instance = new SplunkSender(splunkIndex, splunkToken, httpEventCollectorUri, traceModule);
                    s_instances.Add(key, new WeakReference(instance, trackResurrection: true));
                }

                return instance;
            }
        }

        /// <summary>
        /// HTTP sender: validates the token, applies the default limits with a 100-record batch,
        /// and authenticates every request with the Splunk scheme and the token.
        /// </summary>
        private SplunkSender(string splunkIndex, string splunkToken, Uri httpEventCollectorUri, TraceModule traceModule)
        {
            if (string.IsNullOrWhiteSpace(splunkToken))
                throw new ArgumentException("Need an output folder or a token.", nameof(splunkToken));

            m_traceModule = traceModule ?? throw new ArgumentNullException(nameof(traceModule));

            // Limits are assigned before StartWorkerThread runs at the end, since the worker
            // starts reading them immediately.
            AutoFlushInterval = DefaultAutoFlushInterval;
            m_maxBatchCharLength = DefaultMaxBatchCharLength;
            m_maxEventCharLength = DefaultMaxEventCharLength;
            m_maxMessageCharLength = DefaultMaxMessageCharLength;
            m_maxEventsPerBatch = DefaultMaxEventsPerHttpRequest;

            m_httpEventCollectorUri = httpEventCollectorUri ?? throw new ArgumentNullException(nameof(httpEventCollectorUri));
            // A blank index is stored as null so records omit the index field; the registry key,
            // built by GetInstance, still holds the original text.
            if (string.IsNullOrWhiteSpace(splunkIndex))
                splunkIndex = null;

            m_splunkIndex = splunkIndex;
            // HttpClient abandons posts that take longer than 60 seconds with
            // TaskCanceledException, which the worker treats as a skipped pass rather than a
            // connectivity failure.
            m_httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(60) };
            m_httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Splunk", splunkToken);
            StartWorkerThread(WorkerThread, m_priority);
        }

        /// <summary>
        /// File sender. With isWorkspaceCloud, the path names a file that WorkerThreadCC writes in
        /// batches of up to 100000 events. Otherwise it names a folder, trailing separator
        /// required, that WorkerThread fills with JSON batches of 100 records.
        /// </summary>
        private SplunkSender(string splunkIndex, string outputFile, bool isWorkspaceCloud, TraceModule traceModule)
        {
            if (string.IsNullOrWhiteSpace(outputFile))
                throw new ArgumentException("Need an output folder or a token.", nameof(outputFile));

            m_traceModule = traceModule ?? throw new ArgumentNullException(nameof(traceModule));

            AutoFlushInterval = DefaultAutoFlushIntervalCC;
            m_maxBatchCharLength = DefaultMaxBatchCharLength;
            m_maxMessageCharLength = DefaultMaxMessageCharLength;
            m_maxEventCharLength = DefaultMaxEventCharLength;
            if (string.IsNullOrWhiteSpace(splunkIndex))
                splunkIndex = null;

            m_splunkIndex = splunkIndex;

            if (isWorkspaceCloud)
            {
                // A trailing separator would leave no file name to build the current_ and rotated
                // file names from.
                if (outputFile.EndsWith(Path.DirectorySeparatorChar.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal))
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Need a file name; it cannot end with '{0}'.", Path.DirectorySeparatorChar), nameof(outputFile));


                m_outputFile = outputFile;
                m_maxEventsPerBatch = DefaultMaxEventsPerFile;
                StartWorkerThread(WorkerThreadCC, m_priority);
            }
            else
            {
                if (!outputFile.EndsWith(Path.DirectorySeparatorChar.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal))
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Need a folder ending with '{0}'.", Path.DirectorySeparatorChar), nameof(outputFile));

                // GetDirectoryName on a path ending in a separator returns the folder itself
                // without that separator, e.g. "/var/log/app/" gives "/var/log/app".
                m_outputFile = Path.GetDirectoryName(outputFile);
                m_maxEventsPerBatch = DefaultMaxEventsPerHttpRequest;
                // m_httpClient stays null in this mode; the worker writes every batch to the
                // folder's log file.
                StartWorkerThread(WorkerThread, m_priority);
            }
        }

        /// <summary>
        /// Main loop for HTTP and folder mode. Each pass waits for a signal or the send interval,
        /// drains the queue into sb as JSON records, and then either writes the batch to the
        /// backlog provider or posts it. After a failed post it keeps the unsent text in sb, opens
        /// a temp backlog file and backs off; once a retry succeeds it replays the backlog. Errors
        /// are logged and swallowed; only one outside the per-pass handler ends the thread.
        /// </summary>
        private void WorkerThread()
        {
            // Non-null for the whole run in folder mode, and in HTTP mode only while the collector
            // is unreachable.
            SplunkBacklogProvider backlog = null;

            // Current batch: records are appended back to back with no separator between them.
            var sb = new StringBuilder(4096);

            // A complete record held over from a batch that grew past MaxBatchCharLength; it opens
            // the next batch.
            string pendingEvent = null;

            try
            {
                try
                {
                    m_traceModule.TraceEntry(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)}");
                }
                catch
                { }

                // this is called during startup and errors should be tolerated
                try
                {
                    // Removes stale temp backlog files and replays any left from an earlier run
                    // before taking new events.
                    DeleteOldSplunkBacklogFiles();

                    UploadBacklog();
                }
                catch (Exception exception)
                {
                    try
                    {
                        m_traceModule.TraceWarning(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                    }
                    catch
                    { }
                }

                if (m_outputFile != null)
                {
                    Directory.CreateDirectory(m_outputFile);
                    // Folder mode writes to <index>.log inside the folder; with no index the name
                    // is ".log".
                    backlog = SplunkBacklogProvider.Create("textLog", Path.Combine(m_outputFile, m_splunkIndex + ".log"), appendMode: true, sizeLimit: DefaultBacklogTrailCount, trailCount: BacklogTrailCount, processSafe: false);
                }

                // WaitOne takes int milliseconds, and the clamp keeps very long intervals from
                // overflowing. The interval is read only here, so later changes to
                // AutoFlushInterval do not reach this worker.
                int autoFlushInterval = (int)Math.Min(AutoFlushInterval.TotalMilliseconds, int.MaxValue);
                // Wait timeout for each pass; it shrinks to the backoff interval while posts fail
                // and is restored on recovery.
                int sendInterval = autoFlushInterval;
                // Milliseconds to wait after the last failure before posting again; zero means the
                // collector is treated as reachable.
                int backoffInterval = 0;
                // During backoff it measures time since the last failure; before the first failure
                // it measures uptime, which the first error message reports.
                Stopwatch stopwatch = Stopwatch.StartNew();

                TimeSpan tickInterval = TimeSpan.FromMinutes(1);
                // Next time the throttling statistics are sampled, one minute apart.
                DateTime tickTime = DateTime.UtcNow + tickInterval;

                do
                {
                    try
                    {
                        // Returns when signalled or when sendInterval elapses, whichever comes
                        // first; a 1 ms sleep follows before draining.
                        m_event.WaitOne(sendInterval);
                        Thread.Sleep(1);

                        // After QueueExit, stop at once unless FlushOnShutdown asks for one more
                        // drain; the outer loop then ends because m_thread is null.
                        if (m_thread == null && !FlushOnShutdown)
                            break;

                        int recordCount;

                        // One iteration per batch. It repeats while the last batch was full or
                        // overflowed, so a long queue goes out as several consecutive batches
                        // without waiting.
                        do
                        {
                            int batchStart;

                            // A held-over record starts this batch and counts as its first record;
                            // batchStart then marks where the next record begins.
                            if (pendingEvent != null)
                            {
                                sb.Append(pendingEvent);
                                pendingEvent = null;
                                batchStart = sb.Length;
                                recordCount = 1;
                            }
                            else
                            {
                                batchStart = 0;
                                recordCount = 0;
                            }

                            // Nothing is dequeued when the queue is empty; sb may still hold a
                            // held-over record or an unsent batch, which the send step below
                            // handles.
                            if (m_queue.TryDequeue(out IEventTrace eventTrace))
                            {
                                // In folder mode and during backoff, text left in sb (a held-over
                                // record or a batch whose post failed) goes to the backlog first,
                                // keeping it ahead of the new records.
                                if (backlog != null)
                                {
                                    if (sb.Length > 0)
                                    {
                                        backlog.WriteBatch(sb);
                                        sb.Length = 0;
                                    }
                                }

                                do
                                {
                                    // ToUniversalTime treats DateTimeKind.Unspecified as local
                                    // time.
                                    DateTime time = eventTrace.Time;
                                    if (time.Kind != DateTimeKind.Utc)
                                        time = time.ToUniversalTime();

                                    // NOTE: Splunk expects a non-local timestamp in epoch notation,
                                    //       or in another format, but then requiring a matching time zone:

                                    // EVENT INDEXING:
                                    // https://docs.splunk.com/Documentation/Splunk/6.6.0/Data/Configuretimestamprecognition#Configure_timestamp_assignment_for_events_with_multiple_timestamps

                                    // STATE AND CONFIGURATION OF TIME ZONE OFFSETS HIERARCHY
                                    // https://docs.splunk.com/Documentation/Splunk/6.6.0/Data/Applytimezoneoffsetstotimestamps#How_time_zone_offsets_work

                                    sb.Append("{\"time\":\"");
                                    // Nanoseconds since the Unix epoch, as a quoted string: one
                                    // tick is 100 ns, so one second after the epoch is 10,000,000
                                    // ticks and writes "1000000000".
                                    sb.Append(((time.Ticks - s_epochOffset) * 100).ToString(CultureInfo.InvariantCulture));
                                    // Each string value is left open, and the next field's prefix
                                    // starts with the closing quote, so the JSON is only complete
                                    // once a later step closes the last value.
                                    sb.Append("\",\"source\":\"");
                                    // Source, source type and version fall back to fixed defaults,
                                    // so these fields are written for every record.
                                    sb.Append(eventTrace.Source ?? "Unspecified");
                                    sb.Append("\",\"sourcetype\":\"");
                                    sb.Append(eventTrace.SourceType ?? m_sourceType ?? DefaultSourceType);

                                    // we allow null for this values that identify the universal publisher
                                    if (m_host != null)
                                    {
                                        // The host and index fields are written only when set.
                                        sb.Append("\",\"host\":\"");
                                        sb.Append(m_host);
                                    }

                                    if (m_splunkIndex != null)
                                    {
                                        sb.Append("\",\"index\":\"");
                                        sb.Append(m_splunkIndex);
                                    }

                                    // Opens the nested event object; Version is its first field
                                    // and is left open like the others.
                                    sb.Append("\",\"event\":{\"Version\":\"");
                                    sb.Append(eventTrace.Version ?? m_version ?? DefaultVersion);

                                    string traceCategory = eventTrace.TraceCategory;
                                    // ProcessId and ThreadId are written only for events with a
                                    // TraceCategory, and only when non-zero.
                                    if (traceCategory != null)
                                    {
                                        sb.Append("\",\"TraceCategory\":\"");
                                        sb.Append(traceCategory);

                                        int processId = eventTrace.ProcessId;
                                        int threadId = eventTrace.ThreadId;

                                        if (m_excludedProperties != null)
                                        {
                                            // Naming ProcessId or ThreadId in ExcludedProperties
                                            // zeroes the local copy, which suppresses that field
                                            // below.
                                            for (int i = m_excludedProperties.Length - 1; i >= 0; i--)
                                            {
                                                if (m_excludedProperties[i] == "ProcessId")
                                                    processId = 0;
                                                if (m_excludedProperties[i] == "ThreadId")
                                                    threadId = 0;
                                            }
                                        }

                                        if (processId != 0)
                                        {
                                            sb.Append("\",\"ProcessId\":\"");
                                            sb.Append(processId.ToString(CultureInfo.InvariantCulture));
                                        }
                                        if (threadId != 0)
                                        {
                                            sb.Append("\",\"ThreadId\":\"");
                                            sb.Append(threadId.ToString(CultureInfo.InvariantCulture));
                                        }
                                    }

                                    // Properties named in PropertiesWrapperExclude, collected here
                                    // and written after the wrapper closes.
                                    List<KeyValuePair<string, string>> propertiesWrapper = null;

                                    // True until the first property is written; that first one
                                    // closes the open value and, with a wrapper, opens the wrapper
                                    // object.
                                    bool first = true;

                                    // A *Message property in the trace context overrides this
                                    // text.
                                    string message = eventTrace.Message;
                                    TC tc = eventTrace.TraceContext;
                                    if (tc != null)
                                    {
                                        // Pairs are processed in the order ToMetadataList returns
                                        // them.
                                        foreach (var kvp in tc.ToMetadataList())
                                        {
                                            string key = kvp.Key;

                                            // Keys must be non-empty: key[0] is read
                                            // unconditionally below.
                                            Debug.Assert(key.Length > 0);

                                            // Keys starting with * are never written as
                                            // properties. One whose next seven characters are
                                            // Message replaces the message text; CompareOrdinal
                                            // looks only at those seven, so *MessageText matches
                                            // too. Other * keys are dropped.
                                            if (key[0] == '*')
                                            {
                                                if (string.CompareOrdinal(key, 1, "Message", 0, 7) == 0)
                                                {
                                                    message = kvp.Value;
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                if (m_excludedProperties != null)
                                                {
                                                    // Excluded keys are compared as they arrive, before
                                                    // any rename or @ removal.
                                                    for (int i = m_excludedProperties.Length - 1; i >= 0; i--)
                                                    {
                                                        if (m_excludedProperties[i] == key)
                                                            goto label_nextKVP;
                                                    }
                                                }

                                                if (m_propertiesWrapperExclude != null)
                                                {
                                                    // Diverted keys skip the wrapper and are written
                                                    // after it.
                                                    for (int i = m_propertiesWrapperExclude.Length - 1; i >= 0; i--)
                                                    {
                                                        if (m_propertiesWrapperExclude[i] == key)
                                                        {
                                                            if (propertiesWrapper == null)
                                                                propertiesWrapper = new List<KeyValuePair<string, string>>();

                                                            propertiesWrapper.Add(kvp);

                                                            goto label_nextKVP;
                                                        }
                                                    }
                                                }

                                                // Three ✹-prefixed keys get fixed output names. The
                                                // rename comes before the @ check, so a key carrying
                                                // an @ prefix is never renamed.
                                                switch (key)
                                                {
                                                    case "✹Method":
                                                        key = "MethodName";
                                                        break;
                                                    case "✹File":
                                                        key = "SourceFile";
                                                        break;
                                                    case "✹Line":
                                                        key = "LineNumber";
                                                        break;
                                                }

                                                bool embedJson;

                                                // An @ prefix marks the value as JSON to embed
                                                // unquoted; the prefix itself is not written.
                                                if (key[0] == '@')
                                                {
                                                    key = key.Substring(1);
                                                    embedJson = true;
                                                }
                                                else
                                                {
                                                    embedJson = false;
                                                }

                                                if (first)
                                                {
                                                    // With wrapper "props" and properties A=v and B=w,
                                                    // the text after the open Version value becomes
                                                    // ","props":{"A":"v","B":"w"} once the wrapper
                                                    // closes; without a wrapper it is ","A":"v","B":"w".
                                                    if (m_propertiesWrapper != null)
                                                    {
                                                        sb.Append("\",\"");
                                                        sb.Append(m_propertiesWrapper);
                                                        sb.Append("\":{\"");
                                                    }
                                                    else
                                                    {
                                                        sb.Append("\",\"");
                                                    }

                                                    first = false;
                                                }
                                                else
                                                {
                                                    // Later properties follow a value that is already
                                                    // closed, so only a comma and the opening quote are
                                                    // needed.
                                                    sb.Append(",\"");
                                                }

                                                // Keys go through the same escaping as values.
                                                AppendJsonEncodedString(sb, key);

                                                // handle the empty value case (these do occur)
                                                string value = kvp.Value;
                                                // Null and empty values both become "".
                                                if (string.IsNullOrEmpty(value))
                                                {
                                                    sb.Append("\":\"\"");
                                                }
                                                else
                                                {
                                                    // Only a first and last character test; the value is
                                                    // not parsed, so text like {a} is embedded as is.
                                                    if (!embedJson && EmbedJsonAlways)
                                                    {
                                                        char first1 = value[0];
                                                        char last1 = value[value.Length - 1];

                                                        if ((first1 == '{' && last1 == '}') || (first1 == '[' && last1 == ']'))
                                                            embedJson = true;
                                                    }

                                                    if (embedJson)
                                                    {
                                                        sb.Append("\":");
                                                        // The prime character U+2032 is replaced with a
                                                        // plain double quote before the multi-line text is
                                                        // collapsed onto one line.
                                                        AppendJsonObject(sb, value.Replace('′', '"'));
                                                    }
                                                    else
                                                    {
                                                        sb.Append("\":\"");
                                                        AppendJsonEncodedString(sb, value);
                                                        sb.Append('"');
                                                    }
                                                }
                                            }
                                        label_nextKVP:;
                                        }

                                        // the EventSource private events may not have any properties
                                        if (first)
                                        {
                                            // No property was written, so the open Version,
                                            // TraceCategory or ThreadId value still needs its
                                            // closing quote.
                                            sb.Append('"');
                                        }

                                    }
                                    else
                                    {
                                        // even if there are no properties/metadata/token-values, the open quote is needed because the event automatically opened one
                                        sb.Append('"');
                                    }

                                    // Closes the wrapper only when the first property opened it.
                                    if (m_propertiesWrapper != null && !first)
                                    {
                                        sb.Append('}');
                                    }

                                    // Diverted properties follow at the event's top level, under
                                    // the same renaming, @ and embedding rules; each starts with a
                                    // comma because the value before it is already closed.
                                    if (propertiesWrapper != null)
                                    {
                                        foreach (var kvp in propertiesWrapper)
                                        {
                                            sb.Append(",\"");

                                            string key = kvp.Key;

                                            switch (key)
                                            {
                                                case "✹Method":
                                                    key = "MethodName";
                                                    break;
                                                case "✹File":
                                                    key = "SourceFile";
                                                    break;
                                                case "✹Line":
                                                    key = "LineNumber";
                                                    break;
                                            }

                                            bool embedJson;

                                            if (key[0] == '@')
                                            {
                                                key = key.Substring(1);
                                                embedJson = true;
                                            }
                                            else
                                            {
                                                embedJson = false;
                                            }

                                            AppendJsonEncodedString(sb, key);

                                            // handle the empty value case (these do occur)
                                            string value = kvp.Value;
                                            if (string.IsNullOrEmpty(value))
                                            {
                                                sb.Append("\":\"\"");
                                            }
                                            else
                                            {
                                                if (!embedJson && EmbedJsonAlways)
                                                {
                                                    char first1 = value[0];
                                                    char last1 = value[value.Length - 1];

                                                    if ((first1 == '{' && last1 == '}') || (first1 == '[' && last1 == ']'))
                                                        embedJson = true;
                                                }

                                                if (embedJson)
                                                {
                                                    sb.Append("\":");
                                                    AppendJsonObject(sb, value.Replace('′', '"'));
                                                }
                                                else
                                                {
                                                    sb.Append("\":\"");
                                                    AppendJsonEncodedString(sb, value);
                                                    sb.Append('"');
                                                }
                                            }
                                        }
                                    }

                                    // An empty message writes no Message field.
                                    if (!string.IsNullOrEmpty(message))
                                    {
                                        sb.Append(",\"Message\":\"");

                                        // Length this record would have if the whole message were
                                        // appended, counting 3 for the closing quote and the two
                                        // braces that end the record.
                                        int messageCharCount = (sb.Length - batchStart) + (3 + message.Length);

                                        // Example with the defaults: 19000 record characters plus
                                        // a 5000-character message gives 24003, an overage of
                                        // 4003. The first min(6000, 997) = 997 characters are
                                        // escaped and appended. If escaping made them longer, the
                                        // record is cut back to batchStart + 19997, so the three
                                        // closing characters bring it to exactly 20000.
                                        if (messageCharCount > m_maxEventCharLength)
                                        {
                                            int truncationOverage = messageCharCount - m_maxEventCharLength;

                                            // If the overage is at least the whole message,
                                            // nothing is appended and the field stays empty.
                                            if (message.Length > truncationOverage)
                                            {
                                                AppendJsonEncodedString(sb, message.Substring(0, Math.Min(m_maxMessageCharLength, message.Length - truncationOverage)));

                                                int desiredLength = batchStart + m_maxEventCharLength - 3;
                                                if (sb.Length > desiredLength)
                                                    sb.Length = desiredLength;
                                            }                                            
                                        }
                                        else 
                                        {
                                            // Within the event limit the message is still capped
                                            // at MaxMessageCharLength raw characters: an
                                            // 8000-character message keeps its first 6000.
                                            int maxMessageChars = m_maxMessageCharLength;

                                            if (message.Length > maxMessageChars)
                                            {
                                                AppendJsonEncodedString(sb, message.Substring(0, maxMessageChars));
                                            }
                                            else
                                            {
                                                AppendJsonEncodedString(sb, message);
                                            }
                                        }

                                        sb.Append('"');
                                    }

                                    // Closes the event object and the record.
                                    sb.Append("}}");

                                    // The batch is over its character limit. This record is moved
                                    // out of sb into pendingEvent and the batch is sent without
                                    // it; recordCount = int.MaxValue keeps the batch loop going,
                                    // so the held record starts the very next batch.
                                    if (sb.Length > m_maxBatchCharLength)
                                    {
                                        // NOTE: copy of pendingEvent is necessary because of the truncation below
                                        pendingEvent = sb.ToString(batchStart, sb.Length - batchStart);
                                        sb.Length = batchStart;

                                        recordCount = int.MaxValue;
                                        break;
                                    }
                                    else 
                                    {
                                        pendingEvent = null;

                                        // A full batch stops the draining; the loop condition
                                        // below then starts another batch at once.
                                        if (++recordCount >= m_maxEventsPerBatch)
                                            break;

                                        batchStart = sb.Length;
                                    }

                                } while (m_queue.TryDequeue(out eventTrace));
                            }

                            // Nothing to send. A replay still in progress gets another turn;
                            // either way this pass ends here.
                            if (sb.Length == 0)
                            {
                                if (m_backlogReader == null)
                                    break;

                                try
                                {
                                    UploadBacklog();
                                }
                                catch (Exception exception)
                                {
                                    try
                                    {
                                        m_traceModule.TraceWarning(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                                    }
                                    catch
                                    { }
                                }

                                break;
                            }

                            // Folder mode: the batch is appended to the log file. sb is cleared
                            // even when writing fails, so a batch that fails to write is not
                            // retried.
                            if (m_outputFile != null)
                            {
                                try
                                {
                                    try
                                    {
                                        backlog.WriteBatch(sb);
                                    }
                                    catch (Exception exception)
                                    {
                                        try
                                        {
                                            m_traceModule.TraceWarning(new TC(), $"{nameof(SplunkBacklogProvider)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                                        }
                                        catch
                                        { }
                                    }
                                }
                                finally
                                {
                                    sb.Length = 0;
                                }

                                // Only a full or overflowed batch continues the batch loop.
                                if (recordCount < m_maxEventsPerBatch)
                                    break;
                            }
                            else
                            {
                                HttpResponseMessage httpResponseMessage = null;

                                try
                                {
                                    try
                                    {
                                        // Normal HTTP path. If Post throws, sb keeps the batch and
                                        // the handler below starts backoff; the text is then
                                        // either posted again once the backoff has passed or
                                        // written to the backlog on a later pass.
                                        if (backlog == null)
                                        {
                                            httpResponseMessage = Post(sb.ToString());
                                            sb.Length = 0;

                                            // After a successful post, continues replaying a
                                            // backlog that a previous call left unfinished.
                                            if (m_backlogReader != null)
                                            {
                                                try
                                                {
                                                    UploadBacklog();
                                                }
                                                catch (Exception exception)
                                                {
                                                    try
                                                    {
                                                        m_traceModule.TraceWarning(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                                                    }
                                                    catch
                                                    { }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Backoff: posting is retried only once
                                            // backoffInterval milliseconds have passed since the
                                            // last failure; until then batches go to the temp
                                            // backlog file.
                                            if (stopwatch.ElapsedMilliseconds >= backoffInterval)
                                            {
                                                // If this retry throws, sb keeps the batch and the
                                                // backoff below grows.
                                                httpResponseMessage = Post(sb.ToString());
                                                sb.Length = 0;

                                                try
                                                {
                                                    m_traceModule.TraceInformation(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Splunk backend connectivity recovered");
                                                }
                                                catch
                                                { }

                                                backoffInterval = 0;
                                                sendInterval = autoFlushInterval;

                                                // Closes the writer so its files can be replayed. A
                                                // line that fails during the recovery replay is
                                                // returned and written to a fresh backlog file,
                                                // which leaves backlog non-null, so the next send
                                                // goes through this recovery branch again.
                                                try
                                                {
                                                    try
                                                    {
                                                        backlog.Dispose();
                                                    }
                                                    catch
                                                    { }
                                                    finally
                                                    {
                                                        backlog = null;
                                                    }

                                                    string buffer = UploadBacklog(true);
                                                    if (buffer != null)
                                                    {
                                                        backlog = CreateBacklogFile();
                                                        backlog.WriteBatch(buffer);
                                                    }
                                                }
                                                catch (Exception exception)
                                                {
                                                    try
                                                    {
                                                        m_traceModule.TraceWarning(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                                                    }
                                                    catch
                                                    { }
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    backlog.WriteBatch(sb);
                                                    sb.Length = 0;
                                                }
                                                catch (Exception exception)
                                                {
                                                    try
                                                    {
                                                        m_traceModule.TraceWarning(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                                                    }
                                                    catch
                                                    { }
                                                }
                                            }
                                        }
                                    }
                                    catch (TaskCanceledException)
                                    {
                                        // this is likely to occur during shutdown and it requires no action
                                        break;
                                    }
                                    catch (Exception exception)
                                    {
                                        // A TaskCanceledException, from the HttpClient timeout or
                                        // from the cancellation QueueExit schedules, is caught
                                        // just above and ends the pass with sb intact and no
                                        // backoff change. Other failures land here; during a
                                        // shutdown without FlushOnShutdown they end the batch loop
                                        // without backoff bookkeeping.
                                        if (m_thread == null && !FlushOnShutdown)
                                            break;

                                        // First failure: log it with the time since start or since
                                        // the previous failure, start a 1 second backoff and open
                                        // a temp backlog file. sb still holds the failed batch.
                                        if (backoffInterval == 0)
                                        {
                                            try
                                            {
                                                m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Failed sending to Splunk (uptime: {{0}}). Error: {{1}}", stopwatch.Elapsed, exception);
                                            }
                                            catch
                                            { }

                                            try
                                            {
                                                stopwatch.Restart();

                                                const int initialBackoffInterval = 1000;

                                                backoffInterval = initialBackoffInterval; // milliseconds
                                                // The worker now wakes at least once per backoff
                                                // interval, so with a 30 s flush interval it retries
                                                // after 1 s.
                                                sendInterval = Math.Min(autoFlushInterval, backoffInterval);

                                                try
                                                {
                                                    m_traceModule.TraceInformation(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - backoutInterval = 1 second");
                                                }
                                                catch
                                                { }

                                                backlog = CreateBacklogFile();
                                            }
                                            catch (Exception exception2)
                                            {
                                                try
                                                {
                                                    m_traceModule.TraceWarning(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception2);
                                                }
                                                catch
                                                { }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Failed sending to Splunk. Error: {{0}}", exception);
                                            }
                                            catch
                                            { }

                                            // 256000 ms is 1000 doubled eight times, so intervals
                                            // run 1, 2, 4 … 256 s and then stay at 256 s.
                                            const int maximumBackoffInterval = 256000;

                                            if (backoffInterval < maximumBackoffInterval)
                                            {
                                                stopwatch.Restart();
                                                backoffInterval *= 2;
                                                // Waits are capped at the flush interval: with the
                                                // 30 s default, a 64 s backoff means waking every 30
                                                // s and retrying only once the stopwatch has passed
                                                // 64 s.
                                                sendInterval = Math.Min(autoFlushInterval, backoffInterval);
                                            }
                                            else
                                            {
                                                stopwatch.Restart();
                                                sendInterval = Math.Min(autoFlushInterval, backoffInterval);
                                            }

                                            try
                                            {
                                                m_traceModule.TraceInformation(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - backoutInterval = {{0}} seconds", backoffInterval / 1000);
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                }
                                finally
                                {
                                    // The response from Post is disposed here on every path,
                                    // success or failure.
                                    httpResponseMessage?.Dispose();
                                }
                            }

                            // Once-a-minute throttling statistics, checked only after a send
                            // attempt.
                            DateTime now = DateTime.UtcNow;
                            if (now >= tickTime)
                            {
                                // Each further whole minute that passed unsampled, for example
                                // while the worker was blocked, is filled with the current average
                                // before the real count is recorded.
                                tickTime += tickInterval;
                                while (now >= tickTime)
                                {
                                    m_skippedByThrottling.Record(m_skippedByThrottling.Average);
                                    tickTime += tickInterval;
                                }

                                // Takes and resets the drop count in one step so producer
                                // increments are not lost.
                                long skippedByThrottlingCount = Interlocked.Exchange(ref m_skippedByThrottlingCount, 0);
                                m_skippedByThrottling.Record(skippedByThrottlingCount);
                                long skippedByThrottlingAverage = m_skippedByThrottling.Average;

                                // Logs only when something was dropped in this minute.
                                if (skippedByThrottlingCount > 0)
                                    m_traceModule.TraceInformation(new TC("*Event, EventName=SplunkThrottling") { { "Current", skippedByThrottlingCount.ToString(CultureInfo.InvariantCulture) }, { "Average", skippedByThrottlingAverage.ToString(CultureInfo.InvariantCulture) } }, "Some Splunk destined records were skipped");
                            }
                        }
                        while (recordCount >= m_maxEventsPerBatch);

                    }
                    catch (TaskCanceledException)
                    {
                        // Shutdown cancellations end the worker unless a final flush was
                        // requested.
                        if (m_thread == null && !FlushOnShutdown)
                            break;
                    }
                    catch (Exception exception)
                    {
                        // Any other error is logged and the worker keeps looping.
                        try
                        {
                            m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                        }
                        catch
                        { }
                    }
                }
                while (m_thread != null);


                // On exit, text still in sb goes to the backlog provider (folder mode or an open
                // backoff file) before that provider is closed.
                if (backlog != null)
                {
                    if (sb.Length > 0)
                    {
                        backlog.WriteBatch(sb);
                        sb.Length = 0;
                    }

                    try
                    {
                        try
                        {
                            backlog.Dispose();
                        }
                        catch
                        { }
                    }
                    finally
                    {
                        backlog = null;
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors outside the per-pass handler end the worker after being logged.
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                }
                catch
                { }
            }
            finally
            {
                try
                {
                    m_traceModule.TraceExit(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)}");
                }
                catch
                { }
            }
        }

        /// <summary>Appends a JSON string as a single line, i.e. with inner newlines and the whitespace around them removed.
        /// This yields a compact Splunk JSON object and allows for UI field selection of this "nested" object.</summary>
        private static void AppendJsonObject(StringBuilder sb, string json)
        {
            // Walks the text once, tracking the current segment by start and length. At each CR or
            // LF the segment's trailing whitespace is trimmed, the segment is appended, and the
            // whitespace that follows is skipped; spaces inside a line stay. An object written
            // over the three lines "{", "  "a": 1" and "}" becomes {"a": 1}. The text must be
            // non-empty, since json[0] is read first.
            int start = 0;
            int length = 0;

            for (int i = 0; ; )
            {
                char ch = json[i];

                if (ch == '\n' || ch == '\r')
                {
                    int end = i;

                    // A line break at index 0 has no segment before it.
                    if (end > 0)
                    {
                        // Walks back over whitespace before the break, shrinking length by one for
                        // each character.
                        int test = i - 1;

                        while (test >= 0)
                        {
                            ch = json[test];

                            if ((ch != ' ') && (ch != '\t') && (ch != '\n') && (ch != '\r'))
                                break;

                            test--;
                            length--;
                        }

                        sb.Append(json, start, length);
                    }

                    // Skips the break and the whitespace after it; text ending in whitespace
                    // returns here without a further append.
                    for (++i; ; ++i)
                    {
                        if (i == json.Length)
                            return;

                        ch = json[i];

                        if ((ch == ' ') || (ch == '\t') || (ch == '\n') || (ch == '\r'))
                            continue;

                        // The first non-whitespace character starts the next segment.
                        length = 1;
                        start = i;
                        break;
                    }
                }
                else
                {
                    length++;
                }

                if (++i == json.Length)
                    break;
            }

            // Appends the final segment when the text does not end in whitespace.
            sb.Append(json, start, length);
        }

        /// <summary>Appends a string that has been encoded by this routine.</summary>
        /// <param name="sb">A builder that is appended to.</param>
        /// <param name="value">The string to encode and append into the state of the builder.</param>
        private static void AppendJsonEncodedString(StringBuilder sb, string value)
        {
            // Null or empty appends nothing.
            if (string.IsNullOrEmpty(value))
                return;

            // Unescaped runs are copied in one Append from start with length characters, flushed
            // whenever a character needs escaping.
            int start = 0;
            int length = 0;
            
            for (int i = 0; i < value.Length; i++)
            {
                char ch = value[i];
                // Besides the characters JSON requires escaping, the apostrophe, <, >, & and the
                // line separators U+0085, U+2028 and U+2029 are escaped too.
                bool bad = ch < ' '
                            || (ch == '"')
                            || (ch == '\\')
                            || (ch == '\'')
                            || (ch == '<')
                            || (ch == '>')
                            || (ch == '&')
                            || (ch == '\x0085')
                            || (ch == '\u2028')
                            || (ch == '\u2029');

                if (bad)
                {
                    if (length > 0)
                        sb.Append(value, start, length);

                    start = i + 1;
                    length = 0;
                }

                switch (ch)
                {
                    case '\r':
                        sb.Append(@"\r");
                        continue;
                    case '\t':
                        sb.Append(@"\t");
                        continue;
                    case '\"':
                        sb.Append(@"\""");
                        continue;
                    case '\\':
                        sb.Append(@"\\");
                        continue;
                    case '\n':
                        sb.Append(@"\n");
                        continue;
                    case '\b':
                        sb.Append(@"\b");
                        continue;
                    case '\f':
                        sb.Append(@"\f");
                        continue;
                    case '\x000B':
                        break;
                }

                if (bad)
                {
                    sb.Append(@"\u");
                    sb.Append(((int)ch).ToString("x4", CultureInfo.InvariantCulture));
                }
                else 
                {
                    length++;
                }
            }

            // start stays 0 only when nothing needed escaping, so the value is appended whole.
            if (start == 0)
            {
                sb.Append(value);

                return;
            }

            if (length > 0)
                sb.Append(value, start, length);
        }

        /// <summary>
        /// Splits text of back-to-back JSON values into top-level records by counting brackets and
        /// braces outside quoted runs; a quoted run opened by " or ' ends at the next identical
        /// character. Each time depth returns to zero, the text from start through the closing
        /// character is yielded.
        /// </summary>
        private static IEnumerable<string> EnumerateBatchRecords(string input)
        {
            char quote = '\0';

            int depth = 0;

            int start = 0;

            for (int i = 0; i < input.Length; i++)
            {
                char ch = input[i];

                switch (ch)
                {
                    case '[':
                    case '{':
                        if (quote == '\0')
                            depth++;
                        break;

                    case ']':
                    case '}':
                        if (quote == '\0')
                        {
                            if (--depth == 0)
                            {
                                yield return input.Substring(start, ++i - start);

                                start = i;
                            }
                        }
                        break;

                    case '"':
                    case '\'':
                        if (quote != '\0')
                        {
                            if (ch == quote) 
                                quote = '\0';
                        }
                        else
                        {
                            quote = ch;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends one request body synchronously by blocking on PostAsync with the shared
        /// cancellation token. A 400 response is logged and returned as if delivered, so that
        /// content is not retried. Any other failure status throws InvalidOperationException, which
        /// callers treat as a connectivity failure. The caller disposes the returned response.
        /// </summary>
        private HttpResponseMessage Post(string content)
        {
            // The content is disposed when the call returns; the response is not.
            using (HttpContent httpContent = new StringContent(content, Encoding.UTF8, c_httpContentTypeMedia))
            {
                HttpResponseMessage response = m_httpClient.PostAsync(m_httpEventCollectorUri, httpContent, m_cancellationTokenSource.Token).ConfigureAwait(false).GetAwaiter().GetResult();

                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // if we ended up sending only whitespace then log that somehow and carry on.
                        m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(Post)} - Error: [StatusCode={{0}}]", response.StatusCode);
                    }
                    else
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "[StatusCode={0}]", response.StatusCode));
                    }
                }

                return response;
            }
        }

        /// <summary>
        /// Worker for isWorkspaceCloud senders. Events are written one per line to
        /// current_&lt;name&gt;&lt;ext&gt; next to the target file. Once that file has been open
        /// for AutoFlushInterval, it is closed and, after about a second, renamed to
        /// &lt;name&gt;.yyyy-MM-dd.HH.mm.ss&lt;ext&gt; in UTC. Each line has a TimeStamp= prefix,
        /// X-prefixed header fields and an XEvent JSON object, ended by %#End#%.
        /// </summary>
        private void WorkerThreadCC()
        {

            DeleteOldSplunkBacklogFiles();

            try
            {
                try
                {
                    m_traceModule.TraceEntry(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThreadCC)}");
                }
                catch
                { }

                string fileName = Path.GetFileNameWithoutExtension(m_outputFile);
                string fileExtension = Path.GetExtension(m_outputFile);
                // A target without an extension gets .log.
                if (string.IsNullOrWhiteSpace(fileExtension))
                    fileExtension = ".log";

                string folderName = Path.GetDirectoryName(m_outputFile);

                Directory.CreateDirectory(folderName);
                string fileNameCurrent = folderName + "\\" + "current_" + fileName + fileExtension;

                // Restarted when a new current file is opened, so it measures that file's age.
                Stopwatch stopwatch = Stopwatch.StartNew();
                StreamWriter writer = null;

                try
                {
                    do
                    {
                        try
                        {
                            // Waits for a signal or AutoFlushInterval, which this worker reads on
                            // every pass.
                            m_event.WaitOne(AutoFlushInterval);
                            Thread.Sleep(1);

                            if (m_thread == null && !FlushOnShutdown)
                                break;

                            if (m_queue.TryDequeue(out IEventTrace eventTrace))
                            {
                                if (writer == null)
                                {
                                    stopwatch.Restart();
                                    // Appends to a current file left from before; FileShare.None
                                    // keeps other openers out while it is being written.
                                    writer = new StreamWriter(new FileStream(fileNameCurrent, FileMode.Append, FileAccess.Write, FileShare.None, 1, FileOptions.SequentialScan), Encoding.UTF8);
                                }

                                int batchCount = 1;
                                do
                                {
                                    writer.Write("TimeStamp=");
                                    // ToUniversalTime treats an Unspecified time as local; the o
                                    // format writes the ISO 8601 round-trip form.
                                    writer.Write(eventTrace.Time.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture));

                                    writer.Write(" %#Metadataitem#%XSource=");
                                    writer.Write(eventTrace.Source ?? "Unspecified");
                                    writer.Write(" XSourceType=");
                                    writer.Write(eventTrace.SourceType ?? m_sourceType ?? DefaultSourceType);

                                    // we allow null for this values that identify the universal publisher
                                    if (m_host != null)
                                    {
                                        writer.Write(" XHost=");
                                        writer.Write(m_host);
                                    }

                                    if (m_splunkIndex != null)
                                    {
                                        writer.Write(" XIndex=");
                                        writer.Write(m_splunkIndex);
                                    }

                                    writer.Write(" XEvent={\"Version\":\"");
                                    writer.Write(eventTrace.Version ?? m_version ?? DefaultVersion);

                                    string traceCategory = eventTrace.TraceCategory;
                                    if (traceCategory != null)
                                    {
                                        writer.Write("\",\"TraceCategory\":\"");
                                        writer.Write(traceCategory);

                                        if (eventTrace.ProcessId != 0)
                                        {
                                            writer.Write("\",\"ProcessId\":\"");
                                            writer.Write(eventTrace.ProcessId.ToString(CultureInfo.InvariantCulture));
                                        }

                                        if (eventTrace.ThreadId != 0)
                                        {
                                            writer.Write("\",\"ThreadId\":\"");
                                            writer.Write(eventTrace.ThreadId.ToString(CultureInfo.InvariantCulture));
                                        }
                                    }

                                    string message = eventTrace.Message;
                                    TC tc = eventTrace.TraceContext;
                                    if (tc != null)
                                    {
                                        // True right after an embedded JSON value, which has no
                                        // open quote to close; the next separator is then ,
                                        // instead of ",".
                                        bool afterJson = false;

                                        foreach (var kvp in tc)
                                        {
                                            string key = kvp.Key;
                                            bool embedJson;

                                            // Here the @ prefix is removed before the * and rename
                                            // checks, so @✹Method is renamed and @*Message
                                            // replaces the message.
                                            if (key[0] == '@')
                                            {
                                                key = key.Substring(1);
                                                embedJson = true;
                                            }
                                            else
                                            {
                                                embedJson = false;
                                            }

                                            if (key[0] == '*')
                                            {
                                                if (string.CompareOrdinal(key, 1, "Message", 0, 7) == 0)
                                                {
                                                    message = kvp.Value;
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                // EdgeServerId and CustomerId are never written by
                                                // this worker.
                                                switch (key)
                                                {
                                                    // CC doesn't know about these explicitly, but it gets them from the msg format
                                                    case "EdgeServerId":
                                                        continue;
                                                    case "CustomerId":
                                                        continue;

                                                    case "✹Method":
                                                        key = "MethodName";
                                                        break;
                                                    case "✹File":
                                                        key = "SourceFile";
                                                        break;
                                                    case "✹Line":
                                                        key = "LineNumber";
                                                        break;
                                                }

                                                if (embedJson)
                                                {
                                                    // Embedded values are escaped as JSON strings, then
                                                    // primes are turned into double quotes, and the
                                                    // result is written without surrounding quotes; an
                                                    // empty value writes nothing after the colon.
                                                    writer.Write(afterJson ? ",\"" : "\",\"");
                                                    writer.Write(key);
                                                    writer.Write("\":");
                                                    if (!string.IsNullOrEmpty(kvp.Value))
                                                    {
                                                        StringBuilder encodedBuilder = new StringBuilder();
                                                        AppendJsonEncodedString(encodedBuilder, kvp.Value);
                                                        writer.Write(encodedBuilder.ToString().Replace('′', '"'));
                                                    }
                                                }
                                                else
                                                {
                                                    // Plain keys and values are encoded with
                                                    // HttpUtility.JavaScriptStringEncode; the value's
                                                    // closing quote is left for the next separator.
                                                    writer.Write(afterJson ? ",\"" : "\",\"");
                                                    writer.Write(System.Web.HttpUtility.JavaScriptStringEncode(key));
                                                    writer.Write("\":\"");
                                                    if (!string.IsNullOrEmpty(kvp.Value))
                                                    {
                                                        writer.Write(System.Web.HttpUtility.JavaScriptStringEncode(kvp.Value));
                                                    }
                                                }

                                                afterJson = embedJson;
                                            }
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(message))
                                    {
                                        writer.Write("\",\"Message\":\"");
                                        writer.Write(System.Web.HttpUtility.JavaScriptStringEncode(message));
                                        writer.Write("\"");
                                    }

                                    // Ends the event object and the line with the %#End#% marker.
                                    writer.WriteLine("}%#End#%");

                                    // Stops draining after MaxEventsPerBatch events (100000 by
                                    // default) so the rotation check below runs.
                                    if (batchCount == m_maxEventsPerBatch)
                                        break;

                                    ++batchCount;

                                } while (m_queue.TryDequeue(out eventTrace));
                            }

                            // Rotation is checked only after a wake-up, so a file can stay current
                            // up to one wait longer than AutoFlushInterval.
                            if (writer != null && stopwatch.Elapsed >= AutoFlushInterval)
                            {
                                try
                                {
                                    writer.Dispose();
                                }
                                finally
                                {
                                    writer = null;
                                }

                                // Delay returns true when the worker should quit, and the loop is
                                // then left before the rename.
                                const int autoMoveDelay = 999;
                                const int autoMoveDelayInt = 100;

                                // break out of the do/while loop if the thread was asked to quit during the delay
                                if (Delay(autoMoveDelay, autoMoveDelayInt))
                                    break;

                                // The rotated name carries the UTC time of the rename, in the
                                // pattern .yyyy-MM-dd.HH.mm.ss, between name and extension.
                                File.Move(fileNameCurrent, Path.Combine(folderName, fileName + DateTime.UtcNow.ToString(".yyyy-MM-dd.HH.mm.ss", CultureInfo.InvariantCulture) + fileExtension));
                            }
                        }
                        catch (TaskCanceledException)
                        {
                            // this is likely to occur during shutdown and it requires no action
                            if (m_thread == null && !FlushOnShutdown)
                                break;
                        }
                        catch (Exception exception)
                        {
                            try
                            {
                                m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThreadCC)} - Error: {{0}}", exception);
                            }
                            catch
                            { }
                        }
                    }
                    while (m_thread != null);
                }
                finally
                {
                    // On exit, an open current file is closed and, after a one-second pause,
                    // renamed the same way.
                    if (writer != null)
                    {
                        writer.Dispose();

                        const int shutdownDelay = 1000;
                        const int shutdownDelayInt = 100;

                        Delay(shutdownDelay, shutdownDelayInt);

                        File.Move(fileNameCurrent, Path.Combine(folderName, fileName + DateTime.UtcNow.ToString(".yyyy-MM-dd.HH.mm.ss", CultureInfo.InvariantCulture) + fileExtension));
                    }
                }
            }
            catch (TaskCanceledException)
            {
                // this is likely to occur during shutdown and it requires no action
                return;
            }
            catch (Exception exception)
            {
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThreadCC)} - Error: {{0}}", exception);
                }
                catch
                { }
            }
            finally
            {
                try
                {
                    m_traceModule.TraceExit(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThreadCC)}");
                }
                catch
                { }
            }
        }

        /// <summary>Delays execution for the specified number of milliseconds if m_thread is not null;
        /// this is so quitting is responsive in case the caller is waiting for this thread to quit.</summary>
        /// <param name="msToWait">Number of milliseconds to wait, or zero or less for no waiting at all.</param>
        /// <param name="msIncrement">Preferably a number greater than 10 and less than the normal value of <paramref name="msToWait"/>, to sleep.</param>
        private bool Delay(int msToWait, int msIncrement = 100)
        {
            // Zero or less means no wait, only the quit test.
            if (msToWait < 1)
                return (m_thread == null) && !FlushOnShutdown;

            Thread.Sleep(1);

            // A stop already requested ends the delay at once and reports quit, even with
            // FlushOnShutdown set.
            if (m_thread == null)
                return true;

            // Sleeps in msIncrement steps and then the remainder: Delay(999, 100) sleeps 1 ms,
            // then 100 ms nine times for i = 998 down to 198, then 98 ms, 999 ms in all.
            for (int i = msToWait - 1; ; i -= msIncrement)
            {
                if (i <= msIncrement)
                {
                    Thread.Sleep(i);
                    // Reports true only for a stop without FlushOnShutdown.
                    return (m_thread == null) && !FlushOnShutdown;
                }

                Thread.Sleep(msIncrement);
            }
        }

        /// <summary>
        /// Deletes files in the temp folder matching *.SplunkBacklog whose last write is more than
        /// 60 days old, whichever sender wrote them. Every error, including failing to list the
        /// folder, is swallowed.
        /// </summary>
        void DeleteOldSplunkBacklogFiles()
        {
            try
            {
                DateTime now = DateTime.UtcNow;

                // remove old (2-month old) backlog files
                var oldDifference = TimeSpan.FromDays(60);

                foreach (var fileName in Directory.EnumerateFiles(Path.GetTempPath(), "*.SplunkBacklog", SearchOption.TopDirectoryOnly))
                {
                    var fileInfo = new FileInfo(fileName);

                    if ((now - fileInfo.LastWriteTimeUtc) > oldDifference)
                    {
                        try
                        {
                            m_traceModule.TraceInformation(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThreadCC)} - Delete: '{{0}}'", fileName);
                        }
                        catch
                        { }

                        try
                        {
                            fileInfo.Delete();
                        }
                        catch
                        { }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The event exists before the thread starts, since the worker waits on it at once and
        /// producers may signal it right after construction. IsBackground lets the process exit
        /// without waiting for the worker.
        /// </summary>
        private void StartWorkerThread(ThreadStart threadStart, ThreadPriority priority)
        {
            m_event = new AutoResetEvent(initialState: false);
            m_thread = new Thread(threadStart) { Name = "WorkerThread", IsBackground = true, Priority = priority };
            m_thread.Start();
        }

        /// <summary>
        /// Stops the worker: clears m_thread, wakes the worker, waits up to timeout for it to
        /// finish, then disposes the wake-up event. Returns false if m_thread was already null,
        /// true otherwise, whether or not the worker ended within the timeout.
        /// </summary>
        public bool QueueExit(TimeSpan timeout)
        {
            if (m_thread == null)
                return false;

            try
            {
                // Interlocked.Exchange clears m_thread atomically; this null is what the worker
                // loops test.
                Thread thread = Interlocked.Exchange(ref m_thread, null);

                // A worker running at a lowered priority is put back to Normal for its final pass.
                thread.Priority = ThreadPriority.Normal;
                // Without FlushOnShutdown, posts still running after 5 seconds are cancelled.
                if (!FlushOnShutdown && m_cancellationTokenSource != null)
                    m_cancellationTokenSource.CancelAfter(5000);

                m_event.Set();
                thread.Join(timeout);
            }
            catch (Exception exception)
            {
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.StopWorkerThread - Error: {{0}}", exception);
                }
                catch
                { }
            }

            try
            {
                // After this m_event is null, so Send, SendAndFlush and Flush are not to be called
                // on a stopped sender.
                AutoResetEvent value = m_event;
                m_event = null;
                value.Dispose();
            }
            catch (Exception exception)
            {
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.StopWorkerThread - Error: {{0}}", exception);
                }
                catch
                { }
            }

            return true;
        }


        /// <summary>
        /// Combines the entry assembly's location, index, SourceType and collector URI into one
        /// name string and turns it into a GUID string through Rfc4122.GenerateGuidFromName.
        /// CreateBacklogFile and EnumerateBacklogFiles both use it, so the writer and the replayer
        /// look for the same file prefix.
        /// </summary>
        private string GetBacklogFileGuid()
        {
            // Falls back to the calling assembly when there is no entry assembly.
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            var guid = Rfc4122.GenerateGuidFromName(assembly?.Location + ":" + m_splunkIndex + ":" + SourceType + ":" + m_httpEventCollectorUri?.ToString());
            return guid.ToString();
        }

        /// <summary>
        /// Opens a backlog provider on &lt;guid&gt;.SplunkBacklog in the temp folder, in append
        /// mode, using the same GUID that EnumerateBacklogFiles searches for.
        /// </summary>
        private SplunkBacklogProvider CreateBacklogFile()
        {
            string fileGuid = GetBacklogFileGuid();
            string baseFileName = Path.Combine(Path.GetTempPath(), fileGuid + ".SplunkBacklog");

            try
            {
                m_traceModule.TraceInformation(new TC(), $"{nameof(SplunkSender)}.{nameof(CreateBacklogFile)} - BaseFileName: '{{0}}'", baseFileName);
            }
            catch
            { }


            return SplunkBacklogProvider.Create(fileGuid, baseFileName, appendMode: true, sizeLimit: DefaultBacklogTrailCount, trailCount: BacklogTrailCount, processSafe: false);
        }

        /// <summary>
        /// Finds this sender's backlog files by the GUID followed by a segment shaped like a date
        /// and time; the base name &lt;guid&gt;.SplunkBacklog does not match the pattern.
        /// </summary>
        private IEnumerable<string> EnumerateBacklogFiles()
        {
            return Directory.EnumerateFiles(Path.GetTempPath(), GetBacklogFileGuid() + ".????-??-??.??.??.*.SplunkBacklog", SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Replays backlog files one line at a time; each line is one batch, posted as one request.
        /// After every successful post the file header is updated, so a later run resumes after the
        /// last delivered line. A finished file is closed and deleted and the next one opened. The
        /// method returns as soon as the queue has events, keeping the reader open. It returns null
        /// except in recovery mode, where a failed line is handed back to be re-spooled.
        /// </summary>
        private string UploadBacklog(bool isRecovery = false)
        {
            while (m_thread != null)
            {
                if (m_backlogReader == null)
                {
                    // Takes the first file the enumeration yields; Directory.EnumerateFiles does
                    // not guarantee any order.
                    foreach (string fileName in EnumerateBacklogFiles())
                    {
                        m_backlogReader = new BacklogReader(fileName);
                        break;
                    }

                    // No backlog files, so nothing to replay.
                    if (m_backlogReader == null)
                        return null;
                }

                while (m_thread != null)
                {
                    string line = m_backlogReader.ReadLine();

                    // End of file: the file is closed and deleted, and the outer loop looks for
                    // another.
                    if (line == null)
                    {
                        string fileName = m_backlogReader.PathName;

                        try
                        {
                            DisposeBacklogReader();
                        }
                        catch (Exception exception)
                        {
                            try
                            {
                                m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(UploadBacklog)} - Closing backlog file: '{{0}}' to Splunk: {{1}}", fileName, exception);
                            }
                            catch
                            { }
                        }

                        try
                        {
                            File.Delete(fileName);
                        }
                        catch (Exception exception)
                        {
                            try
                            {
                                m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(UploadBacklog)} - Deleting backlog file: '{{0}}' to Splunk: {{1}}", fileName, exception);
                            }
                            catch
                            { }
                        }

                        break;
                    }

                    try
                    {
                        using (Post(line))
                        { }

                        // The offset past this line is recorded only once the line has been
                        // delivered.
                        m_backlogReader.WriteNextPos();
                    }
                    catch (TaskCanceledException)
                    {
                        // this is likely to occur during shutdown and it requires no action
                        return null;
                    }
                    catch (Exception exception)
                    {
                        try
                        {
                            m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(UploadBacklog)} - Error uploading backlog file: '{{0}}' to Splunk: {{1}}", m_backlogReader.PathName, exception);
                        }
                        catch
                        { }

                        // In recovery the line is skipped in this file and handed back, so it is
                        // written to a new backlog file instead of holding up the rest.
                        if (isRecovery)
                        {
                            m_backlogReader.WriteNextPos();
                            return line;
                        }

                        // Otherwise the reader is closed; the next call reopens the file at the
                        // last saved offset and retries this line.
                        DisposeBacklogReader();
                        return null;
                    }

                    // Live events take priority: the worker is woken and replay resumes from the
                    // open reader on a later call.
                    if (!m_queue.IsEmpty)
                    {
                        // wake the worker so it sends the still-pending events
                        m_event.Set();

                        return null;
                    }
                }
            }

            return null;
        }



        public bool IsDisposed => m_isDisposed;

        /// <summary>
        /// Releases one reference; only the last release removes the registry entry and stops the
        /// worker, both while holding the registry lock.
        /// </summary>
        public void Dispose()
        {
            if (Interlocked.Decrement(ref m_refCount) == 0)
            {
                try
                {
                    lock (s_instances)
                    {
                        string key = m_outputFile != null ? m_splunkIndex + ":" + m_outputFile : m_splunkIndex + ":" + m_httpEventCollectorUri?.ToString();

                        s_instances.Remove(key);

                        Dispose(true);
                    }
                }
                finally
                {
                    // Suppress finalizer, since everything's cleared-up
                    GC.SuppressFinalize(this);
                }
            }
        }

        /// <summary>
        /// Dispose(false) returns at once, so finalization releases nothing; resources are freed
        /// only through Dispose.
        /// </summary>
        ~SplunkSender()
        {
            // Without finalizer, do NOT dispose any managed objects.
            Dispose(false);
        }

        /// <summary>
        /// Each AddRef needs a matching Dispose before the sender shuts down.
        /// </summary>
        public void AddRef() => Interlocked.Increment(ref m_refCount);

        /// <summary>
        /// Stops the worker first, waiting up to 10 seconds, so it is no longer posting or
        /// replaying. Then it disposes the HTTP client, the cancellation source and the backlog
        /// reader; each step's errors are logged and the later steps still run.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            try
            {
                // NOTE: This clears m_thread. 
                QueueExit(TimeSpan.FromSeconds(10));
            }
            catch (Exception exception)
            {
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                }
                catch
                { }
            }

            try
            {
                DisposeHttpClient();
            }
            catch (Exception exception)
            {
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                }
                catch
                { }
            }

            try
            {
                DisposeCancellationTokenSource();
            }
            catch (Exception exception)
            {
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                }
                catch
                { }
            }

            try
            {
                DisposeBacklogReader();
            }
            catch (Exception exception)
            {
                try
                {
                    m_traceModule.TraceError(new TC(), $"{nameof(SplunkSender)}.{nameof(WorkerThread)} - Error: {{0}}", exception);
                }
                catch
                { }
            }

            m_isDisposed = true;
        }

        private void DisposeHttpClient()
        {
            if (m_httpClient != null)
            {
                try
                {
                    m_httpClient.Dispose();
                }
                finally
                {
                    m_httpClient = null;
                }
            }
        }

        private void DisposeCancellationTokenSource()
        {
            if (m_cancellationTokenSource != null)
            {
                try
                {
                    m_cancellationTokenSource.Dispose();
                }
                finally
                {
                    m_cancellationTokenSource = null;
                }
            }
        }

        private void DisposeBacklogReader()
        {
            if (m_backlogReader != null)
            {
                try
                {
                    m_backlogReader.Dispose();
                }
                finally
                {
                    m_backlogReader = null;
                }
            }
        }




        /// <summary>
        /// Reads a backlog file line by line and keeps a resume point inside it. The file starts
        /// with a 3-byte UTF-8 byte order mark. Right after it, WriteNextPos stores the byte offset
        /// of the next unread line between two ✹ characters, and ReadNextPos seeks there when the
        /// file is opened.
        /// </summary>
        private sealed class BacklogReader: IDisposable
        {
            private const string HeaderDelimiter = "✹";

            /// <summary>
            /// Length of the UTF-8 byte order mark the file is expected to start with.
            /// </summary>
            private const int BomLen = 3;

            private readonly string m_pathname;

            private FileStream m_stream;

            /// <summary>
            /// One decoder for the whole file keeps a multi-byte character split across two reads
            /// intact.
            /// </summary>
            private readonly Decoder m_decoder = Encoding.UTF8.GetDecoder();
            private readonly byte[] m_byteBuffer = new byte[16 * 1024];
            /// <summary>
            /// Sized for the most characters 16 KB of UTF-8 can decode to, so one read always fits.
            /// </summary>
            private readonly char[] m_charBuffer = new char[Encoding.UTF8.GetMaxCharCount(16 * 1024)];
            private int m_charPos;
            private int m_charLen;
            /// <summary>
            /// Byte offset in the file just past the last line returned, the value WriteNextPos
            /// stores.
            /// </summary>
            private long m_bytePos;

            public string PathName => m_pathname;

            public BacklogReader(string pathname)
            {
                m_pathname = pathname;
                // ReadWrite with FileShare.None: the reader updates the header in place, and no
                // other handle can open the file meanwhile.
                m_stream = new FileStream(m_pathname, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 16 * 1024, FileOptions.None);
                ReadNextPos();
            }


            /// <summary>
            /// Reads 25 bytes after the mark: 3 for the ✹ delimiter, up to 19 digits (the length of
            /// long.MaxValue) and 3 for the closing delimiter. With a header such as ✹1234✹ the
            /// stream is positioned at byte 1234; without one, at byte 3, just after the mark.
            /// </summary>
            private void ReadNextPos()
            {
                long pos = BomLen;

                m_stream.Position = pos;

                var buffer = new byte[3 + 19 + 3];
                m_stream.Read(buffer, 0, buffer.Length);

                string text = Encoding.UTF8.GetString(buffer);

                if (text.StartsWith(HeaderDelimiter, StringComparison.Ordinal))
                {
                    int i = text.IndexOf(HeaderDelimiter, 1, StringComparison.Ordinal);
                    if (i > 0)
                        pos = Convert.ToInt64(text.Substring(1, i - 1), CultureInfo.InvariantCulture);
                }

                m_stream.Position = pos;
            }

            /// <summary>
            /// Writes the header at byte 3 and restores the stream position, which runs ahead of
            /// m_bytePos by whatever has been buffered but not yet returned.
            /// </summary>
            public void WriteNextPos()
            {
                long pos = m_stream.Position;

                var buffer = Encoding.UTF8.GetBytes(HeaderDelimiter + m_bytePos.ToString() + HeaderDelimiter);

                m_stream.Position = BomLen;

                m_stream.Write(buffer, 0, buffer.Length);

                m_stream.Position = pos;
            }

            /// <summary>
            /// Returns the next line without its terminator, accepting CR, LF or CR LF, or null at
            /// end of file; a last line without a terminator is returned as is. A line spanning
            /// buffer refills is collected in sb. m_bytePos advances by the line's UTF-8 byte count
            /// plus one per terminator character.
            /// </summary>
            public string ReadLine()
            {
                // Refills only when the buffer is used up; returns null when the file has no more
                // data.
                if (m_charPos == m_charLen && ReadBuffer() == 0)
                    return null;

                StringBuilder sb = null;

                do
                {
                    int i = m_charPos;
                    do
                    {
                        char ch = m_charBuffer[i];

                        if (ch == '\r' || ch == '\n')
                        {
                            string s = sb != null
                                ? sb.Append(m_charBuffer, m_charPos, i - m_charPos).ToString()
                                : new string(m_charBuffer, m_charPos, i - m_charPos);

                            m_bytePos += Encoding.UTF8.GetByteCount(m_charBuffer, m_charPos, i - m_charPos);

                            m_charPos = i + 1;
                            // A CR may be followed by an LF, possibly in the next chunk; that LF
                            // is consumed so CR LF counts as one line end.
                            if (ch == '\r')
                            {
                                if (m_charPos < m_charLen || ReadBuffer() > 0)
                                {
                                    if (m_charBuffer[m_charPos] == '\n')
                                    {
                                        m_bytePos++;
                                        m_charPos++;
                                    }
                                }
                            }

                            m_bytePos++;
                            return s;
                        }

                        i++;
                    }
                    while (i < m_charLen);

                    // No terminator in this chunk, so the rest is kept and reading continues.
                    i = m_charLen - m_charPos;
                    if (sb == null)
                        sb = new StringBuilder(i + 80);
                    sb.Append(m_charBuffer, m_charPos, i);
                }
                while (ReadBuffer() > 0);

                return sb.ToString();
            }

            /// <summary>
            /// Refills the character buffer from the stream and returns the number of characters
            /// decoded, 0 at end of file. m_bytePos is reset to the stream position at the start of
            /// the chunk, so line offsets are counted from there.
            /// </summary>
            private int ReadBuffer()
            {
                m_bytePos = m_stream.Position;

                int byteLen = 0;
                m_charPos = m_charLen = 0;

                do
                {
                    byteLen = m_stream.Read(m_byteBuffer, 0, m_byteBuffer.Length);
                    if (byteLen == 0) // We're at EOF
                        return 0;

                    // A read can end mid-character and decode to nothing, hence the loop until at
                    // least one character arrives or the file ends.
                    m_charLen += m_decoder.GetChars(m_byteBuffer, 0, byteLen, m_charBuffer, m_charLen);
                }
                while (m_charLen == 0);

                return m_charLen;
            }

            public void Dispose()
            {
                if (m_stream != null)
                {
                    try
                    {
                        m_stream.Dispose();
                    }
                    finally
                    {
                        m_stream = null;
                    }
                }
            }
        }

        /// <summary>
        /// LogFileProvider subclass whose files use the .SplunkBacklog extension; each batch is
        /// written as one line, which UploadBacklog later posts as one request.
        /// </summary>
        private class SplunkBacklogProvider : LogFileProvider
        {
            public static SplunkBacklogProvider Create(string name, string baseFileName = null, bool? appendMode = null, int? sizeLimit = null, int? trailCount = null, bool? processSafe = null)
            {
                return LogFileProvider.Create(() => new SplunkBacklogProvider(name), name, baseFileName, appendMode, sizeLimit, trailCount, processSafe);
            }

            public SplunkBacklogProvider(string name) : base(name) { }

            /// <summary>
            /// Appends the newline to the caller's StringBuilder; every caller here clears it
            /// afterwards.
            /// </summary>
            public void WriteBatch(StringBuilder sb) => WriteFile(sb.AppendLine().ToString());

            public void WriteBatch(string line) => WriteFile(line + Environment.NewLine);

            protected internal override string DefaultFileExtension => ".SplunkBacklog";
        }

        /// <summary>
        /// Fixed-size ring of samples with a running total. m_size starts at 1 and m_tail at -1, so
        /// the first Record fills slot 0 without growing the size, and Average before any Record is
        /// 0. With size 60, Record(5) gives 5/1 = 5 and Record(7) gives 12/2 = 6; once 60 samples
        /// are held, each Record overwrites the oldest.
        /// </summary>
        private struct MovingAverage
        {
            private readonly long[] m_data;

            private int m_tail;
            private int m_size;
            private long m_total;

            public MovingAverage(int maxSize)
            {
                m_data = new long[maxSize];

                m_tail = -1;
                m_size = 1;

                m_total = 0;
            }

            public void Record(long value)
            {
                if (m_size < m_data.Length)
                {
                    if (m_tail >= 0)
                        m_size++;

                    m_tail++;
                }
                else
                {
                    // Full: advance circularly and remove the sample being overwritten from the
                    // total.
                    m_tail = (m_tail + 1) % m_size;
                    m_total -= m_data[m_tail];
                }

                m_total += value;
                m_data[m_tail] = value;
            }

            /// <summary>
            /// Integer division drops fractions: a total of 7 over 2 samples averages 3.
            /// </summary>
            public long Average => m_total / m_size;
        }
    }
}
