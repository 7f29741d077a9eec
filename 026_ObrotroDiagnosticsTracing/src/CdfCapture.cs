namespace Obrotro.Diagnostics.Tracing
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using Microsoft.Win32;

    /// <summary>Provides tracing and ETW tracing session methods.</summary>
    [SuppressUnmanagedCodeSecurity]
    public class CdfCapture : IDisposable
    {
        #region Member variables

        /// <summary>
        /// Provider GUID of CDF message events; EventCallback drops events from every other
        /// provider.
        /// </summary>
        internal readonly static Guid MessageGuid = new Guid("1c7af7a9-d188-4604-a430-9c378087ca5d");

        /// <summary>
        /// Keys for entries that share the stats dictionary with per-file entries keyed by file
        /// name. The leading '*' cannot occur in a Windows file name.
        /// </summary>
        const string SourceStatsKey = "*SourceStats";
        const string DuplicateStatsKey = "*DuplicateFileStats";

        /// <summary>
        /// Extraction folder for zip entries; null until first use or after CacheFolder is set to
        /// null.
        /// </summary>
        static string s_cacheFolder;

        // Normal capture session member variables:

        readonly string m_sessionName; // Can be null
        string m_logFileName; // Public LogFileName can differ from options
        Guid m_guid;
        CdfCaptureOptions m_options;
        CdfCaptureStats m_stats;
        /// <summary>
        /// 0 until StartTrace succeeds.
        /// </summary>
        ulong m_sessionHandle;

        EventTracePropertiesWrapper m_eventTracePropertiesWrapper;

        OpenTraceHandle m_openTraceHandle;
        /// <summary>
        /// Set only for real-time sessions; Stop joins it.
        /// </summary>
        Thread m_processTraceThread;

        ICdfCaptureTraceRecordHandler m_traceRecordHandler;
        /// <summary>
        /// Incremented on the ProcessTrace thread; it is also the record count that ParseEtlFile
        /// returns.
        /// </summary>
        long m_traceNumber; // Monotonically increasing trace number

        readonly NativeMethods.EventTraceEventCallback m_eventCallback;

        /// <summary>
        /// null means Dispose leaves the session alone; InternalStart turns null into true.
        /// </summary>
        bool? m_stopOnDispose = null;
        #endregion

        #region Public interface
        protected unsafe CdfCapture(string sessionName = null)
        {
            m_sessionName = sessionName;
            // The delegate is created once and kept in a readonly field because native code holds
            // only a function pointer to it. A delegate built inline for OpenTrace could be
            // collected while ProcessTrace still calls it.
            m_eventCallback = EventCallback;
        }

        /// <summary>Gets the capture options used to start the capture session, if any.</summary>
        /// <returns>CdfCaptureOptions.</returns>
        /// <remarks>Use the returned object's `Clone()` method if you need to preserve the object for future use. This object will become read-only if the server is still running (because '<see cref="TraceRecordHandler"/>' is set).</remarks>
        public CdfCaptureOptions Options => m_options;

        /// <summary>
        /// Gets or sets a value determining whether or not to shut down the ETW session the capture if the object
        /// gets disposed without calling <see cref="Stop"/>. Default is true for captures that were <see cref="Start()"/>ed, and
        /// false for captures that were obtained via any of the <see cref="GetAllSessions"/> or <see cref="TryGetSession"/> methods.
        /// </summary>
        public bool? StopOnDispose
        {
            get => m_stopOnDispose;
            set => m_stopOnDispose = value;
        }

        /// <summary>
        /// Gets the name of this capture session, if the capture session was originally started using a <see cref="Start()"/> method
        /// that includes a <paramref name="sessionName"/>, or if the capture was obtained via one of the <see cref="GetAllSessions"/> or <see
        /// cref="TryGetSession"/> methods. This may be different from the file name of the .etl, file(s).
        /// </summary>
        public string SessionName => m_sessionName;

        /// <summary>
        /// Gets the name of the ETL log file, if any. This is a copy of the file name specified by the <see
        /// cref="CdfCaptureOptions.LogFileName"/> property, plus any file rotation sequence index added by ETW if <see
        /// cref="CdfCaptureOptions.FileMode"/> is set to <see cref="CdfCaptureFileMode.Circular"/> or <see
        /// cref="CdfCaptureFileMode.MultipleSequentialLogs">MultipleSequentialLogs</see>. If ETW logging was not enabled
        /// (<see cref="CdfCaptureOptions.EnableLogging"/> was false), this will be null.
        /// </summary>
        public string LogFileName => m_logFileName;

        /// <summary>
        /// Gets a unique identifier that identifies the capture session.
        /// </summary>
        public Guid Guid => m_guid;

        /// <summary>
        /// <para>
        /// Gets or sets the event handler used to receive a copy of all events produced by this capture session. To stop receiving events,
        /// set this to null. Only solitary capture sessions produced by calling one of the <see cref="Start()"/> methods accept this new
        /// value.
        /// </para>
        /// <para>
        /// Only capture sessions that were obtained through calling one of the <see cref="Start()"/> methods are associated with event
        /// handlers. Attempting to set this value on a capture session retrieved with one of the methods starting with
        /// <see cref="GetAllSessions"/> will have no effect.
        /// </para>
        /// </summary>
        public ICdfCaptureTraceRecordHandler TraceRecordHandler
        {
            get
            {
                return m_traceRecordHandler;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                // Published with Interlocked.Exchange so the ProcessTrace thread, which reads the
                // field for each event, picks up the new handler.
                Interlocked.Exchange(ref m_traceRecordHandler, value);
            }
        }

        /// <summary>
        /// Lists at most 64 running ETW sessions, the fixed size passed to QueryAllTraces.
        /// </summary>
        public static unsafe IList<CdfCapture> GetAllSessions()
        {
            if (!Os.IsWindows)
            {
                throw new PlatformNotSupportedException("Windows only.");
            }

            var sessions = new List<CdfCapture>(64);

            // The wrappers provide the buffers the pointer array refers to and must stay alive
            // while QueryAllTraces writes through it.
            var properties = new EventTracePropertiesWrapper[64];

            // _Fixed_ array allocated on the stack.
            var propertiesPointers = stackalloc NativeMethods.EVENT_TRACE_PROPERTIES*[64];

            // Order does not matter; every slot gets its own wrapper.
            for (int i = 64 - 1; i >= 0; i--)
            {
                properties[i] = new EventTracePropertiesWrapper();
                propertiesPointers[i] = properties[i].Properties;
            }

            int actualSessionCount = 0;
            // actualSessionCount receives the number of sessions filled in.
            uint status = NativeMethods.QueryAllTraces(propertiesPointers, 64, ref actualSessionCount);

            if (status != 0)
            {
                throw new Win32Exception(unchecked((int)status));
            }

            for (int i = 0; i < actualSessionCount; i++)
            {
                // The first actualSessionCount wrappers go to the new captures; only the rest are
                // disposed below.
                var capture = new CdfCapture(properties[i].LoggerName);
                capture.InternalGet(properties[i]);

                sessions.Add(capture);
            }

            for (int i = actualSessionCount; i < 64; i++)
            {
                properties[i].Dispose();
            }

            return sessions;
        }

        public static unsafe CdfCapture TryGetSession(string sessionName)
        {
            if (!Os.IsWindows)
            {
                throw new PlatformNotSupportedException("Windows only.");
            }

            if (sessionName == null)
            {
                throw new ArgumentNullException(nameof(sessionName));
            }

            var properties = new EventTracePropertiesWrapper();
            // Handle 0 with a name addresses the session by name; control code 0 is
            // EVENT_TRACE_CONTROL_QUERY.
            uint status = NativeMethods.ControlTrace(0, sessionName, properties.Properties, 0);

            // Any failure, not only a missing session, yields null.
            if (status != 0)
            {
                return null;
            }

            var capture = new CdfCapture(sessionName);

            try
            {
                capture.InternalGet(properties);
                return capture;
            }
            catch
            {
                capture.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Starts a CDF tracing session using the process name as the session name and default trace capture options. No log file is generated with this API.
        /// </summary>
        /// <seealso cref="Start(string,CdfCaptureOptions)"/>
        /// <remarks>
        /// This API is useful if you want to use the <see cref="TraceRecordHandler"/> or <see cref="CdfCapture.EnumerateRecords(string, int, int)"/> 
        /// to process events from CDF trace modules, without having to flush the data to disk first.
        /// </remarks>
        public static CdfCapture Start()
        {
            return Start(GetDefaultSessionName(), new CdfCaptureOptions());
        }

        /// <summary>
        /// Starts a CDF tracing session using the process name as the session name. No log file is generated with this API.
        /// </summary>
        /// <param name="options">Log file names will be forced to null in the copy of the options that will be saved in the created
        /// capture object (accessible through the <see cref="Options"/> property on the returned capture object).</param>
        /// <seealso cref="Start(string,CdfCaptureOptions)"/>
        /// <remarks>
        /// This API is useful if you want to use the <see cref="TraceRecordHandler"/> or <see cref="CdfCapture.EnumerateRecords(string, int, int)"/> 
        /// to process events from CDF trace modules, without having to flush the data to disk first.
        /// </remarks>
        public static CdfCapture Start(CdfCaptureOptions options)
        {
            return Start(GetDefaultSessionName(), options);
        }

        /// <summary>
        /// Starts a CDF tracing session using default trace capture options. No log file is generated with this API.
        /// </summary>
        /// <param name="sessionName">A string that specifies the name of the ETW tracing session. The name can be any string, except that you
        /// cannot specify "NT Kernel Logger" (KERNEL_LOGGER_NAME) or an empty string.</param>
        /// <seealso cref="Start(string,CdfCaptureOptions)"/>
        /// <remarks>
        /// This API is useful if you want to use the <see cref="TraceRecordHandler"/> or <see cref="CdfCapture.EnumerateRecords(string, int, int)"/> 
        /// to process events from CDF trace modules, without having to flush the data to disk first.
        /// </remarks>
        public static CdfCapture Start(string sessionName)
        {
            return Start(sessionName, new CdfCaptureOptions());
        }

        /// <summary>
        /// Starts a CDF tracing session using default trace capture options and the specified log file folder. The log file will have a
        /// name with the same stem as the session name, and will have extension ".etl".
        /// </summary>
        public static CdfCapture Start(string sessionName, string logFileFolder)
        {
            // Example: folder C:\Logs and session S give C:\Logs\S.etl.
            return Start(sessionName, new CdfCaptureOptions() { LogFileName = Path.Combine(logFileFolder, sessionName) + ".etl" });
        }

        /// <summary>
        /// Starts a CDF tracing session using the specified trace capture options. No log file is generated with this API.
        /// </summary>
        /// <param name="sessionName">A string that specifies the name of the ETW tracing session. The name can be any string, except that you
        /// cannot specify "NT Kernel Logger" (KERNEL_LOGGER_NAME) or an empty string.</param>
        /// <param name="options">If unspported options are provided of options that conflict with each other, they will be translated 
        /// to other supported options, if possible, or an exception may be thrown. These conditions will not alter the reference 
        /// 'options' object itself, but the options in the copy saved in the created capture object may differ accordingly. All 
        /// options saved in the capture object will indicate the native values that were sent to ETW.</param>
        /// <returns>Returns an object representing the collection session that can be used subsequently to control the data collection
        /// session (stop it, get its run-time statistics, etc.).</returns>
        /// <exception cref="System.PlatformNotSupportedException">If this method is called on a non-Windows operating system.</exception>
        /// <exception cref="System.ArgumentNullException">If the options are null.</exception>
        /// <exception cref="System.ComponentModel.Win32Exception">If Win32 API calls failed.</exception>
        /// <remarks>
        /// This API is useful if you want to use the <see cref="TraceRecordHandler"/> or <see cref="CdfCapture.EnumerateRecords(string, int, int)"/> 
        /// to process events from CDF trace modules, without having to flush the data to disk first.
        /// </remarks>
        public static CdfCapture Start(string sessionName, CdfCaptureOptions options)
        {
            if (!Os.IsWindows)
            {
                throw new PlatformNotSupportedException("Windows only.");
            }

            if (sessionName == null)
            {
                throw new ArgumentNullException(nameof(sessionName));
            }

            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            // From here on, a failure disposes the capture. InternalStart sets StopOnDispose
            // before anything can fail, so that Dispose stops whatever part of the session was
            // started.
            var capture = new CdfCapture(sessionName);

            try
            {
                capture.InternalStart(options);
                return capture;
            }
            catch
            {
                capture.Dispose();
                throw;
            }
        }

        #region CdfCapture.LoadRecords

        /// <summary>
        /// Loads all CDF events from the specified file. 
        /// </summary>
        /// <param name="logFileName">Path to .etl or CDF .csv file.</param>
        /// <param name="list">This list will have records added to it. This method will not clear the list.</param>
        /// <param name="bufferSize">The size of internal file read buffers in bytes.</param>
        /// <param name="throwOnNonCdfCsvFile">If true, an <see cref="InvalidDataException"/> will be thrown if the CSV file
        /// has the wrong format. Otherwise, it will be silently ignored and no load will be performed for that file.</param>
        /// <param name="cancellationToken">An optional token that can be monitored to cancel the write operation.</param>
        /// <param name="parseFileEvent">If non-null, this action will be called as each file in the data source is scanned.</param>
        /// <returns>Number of records loaded.</returns>
        public static int LoadRecords(string logFileName, IList<ICdfTraceRecord> list, int bufferSize = 0, bool throwOnNonCdfCsvFile = false, CancellationToken cancellationToken = default, Action<string, ParseFileEvents, Dictionary<string, object>> parseFileEvent = null)
        {
            if (logFileName == null)
            {
                throw new ArgumentNullException(nameof(logFileName));
            }

            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            if (s_cacheFolder == null)
            {
                EnsureCacheFolder();
            }

            var stats = parseFileEvent != null ? new Dictionary<string, Dictionary<string, object>>(StringComparer.Ordinal) : null;

            int oldCount = list.Count;

            // Runs synchronously on the calling thread; records are appended in file order.
            InternalParseFile(new CdfCaptureTraceRecordHandler(recordIn => list.Add(recordIn)), logFileName, bufferSize, throwOnNonCdfCsvFile, cancellationToken, stats, parseFileEvent);

            // Reports only what this call added: 10 items before and 25 after returns 15.
            return list.Count - oldCount;
        }

        /// <summary>
        /// Gets or sets the folder where extracted archives will be placed. If assigned and the
        /// folder does not exist, an ArgumentException is thrown. Assign null to use the default folder.
        /// </summary>
        public static string CacheFolder
        {
            get
            {
                if (s_cacheFolder == null)
                {
                    EnsureCacheFolder();
                }

                return s_cacheFolder;
            }
            set
            {
                if (value == s_cacheFolder)
                {
                    return;
                }

                // null resets to the default, which is recomputed on next use and may then wipe an
                // aged default folder.
                if (value != null && !Directory.Exists(value))
                {
                    throw new ArgumentException("Folder doesn't exist: '" + value + "'", nameof(value));
                }

                s_cacheFolder = value;
            }
        }
        #endregion

        #region CdfCapture.EnumerateRecords

        /// <summary>
        /// Enumerates all CDF events found in the specified file. The file is parsed in a different thread using CDF file parsers.
        /// </summary>
        /// <param name="logFileName">Path to .etl or CDF .csv file.</param>
        /// <param name="bufferSize">The size of internal file read buffers in bytes.</param>
        /// <param name="throwOnNonCdfCsvFile">If true, an <see cref="InvalidDataException"/> will be thrown if the CSV file
        /// has the wrong format. Otherwise, it will be silently ignored and no enumeration will be performed for that file.</param>
        /// <param name="cancellationToken">An optional token that can be monitored to cancel the enumeration.</param>
        /// <param name="parseFileEvent">If non-null, this action will be called as each file in the data source is scanned.</param>
        public static IEnumerable<ICdfTraceRecord> EnumerateRecords(string logFileName, int bufferSize = 0, bool throwOnNonCdfCsvFile = false, CancellationToken cancellationToken = default, Action<string, ParseFileEvents, Dictionary<string, object>> parseFileEvent = null)
        {
            // This is an iterator. None of the body runs until the first MoveNext, including the
            // cache folder setup and the parser thread start. Disposing the enumerator early runs
            // the finally blocks below.
            if (s_cacheFolder == null)
            {
                EnsureCacheFolder();
            }

            var stats = parseFileEvent != null ? new Dictionary<string, Dictionary<string, object>>(StringComparer.Ordinal) : null;

            if (bufferSize <= 0)
            {
                bufferSize = 16384;
            }

            var queue = new ConcurrentQueue<ICdfTraceRecord>();

            // queueCount counts records enqueued but not yet yielded. The producer signals only
            // when the count goes from 0 to 1. So the consumer must keep draining until the count
            // it leaves behind is zero; otherwise it would wait for a signal that never comes.
            int queueCount = 0;
            int queueCountDelta = 0;

            var enqueueEvent = new AutoResetEvent(false);
            Thread thread = null;

            Exception exception = null;

            try
            {
                // A linked source keeps the caller's token effective. The Cancel in the finally
                // below stops only this parse, when enumeration ends or is abandoned.
                using var cancellationTokenSource = cancellationToken.CanBeCanceled ? CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, new CancellationTokenSource().Token) : new CancellationTokenSource();

                try
                {
                    thread = new Thread(() =>
                    {
                        try
                        {
                            InternalParseFile(new CdfCaptureTraceRecordHandler(recordIn =>
                            {
                                queue.Enqueue(recordIn);

                                // Only the first record after the queue went empty sets the event;
                                // later records rely on the consumer's recount above.
                                if (Interlocked.Increment(ref queueCount) == 1)
                                {
                                    enqueueEvent.Set();
                                }
                            }), logFileName, bufferSize, throwOnNonCdfCsvFile, cancellationTokenSource.Token, stats, parseFileEvent);
                        }

                        catch (Exception ex)
                        {
                            exception = ex;
                        }

                        finally
                        {
                            // Clearing thread before the last Set lets the woken consumer see that
                            // production is over. Records enqueued before this point are collected
                            // by the final drain.
                            Interlocked.Exchange(ref thread, null);
                            // The consumer may already have disposed the event after leaving the
                            // enumeration early.
                            if (!enqueueEvent.SafeWaitHandle.IsClosed)
                            {
                                enqueueEvent.Set();
                            }
                        }
                    })
                    {
                        // A background thread, so an abandoned parse cannot keep the process
                        // alive.
                        IsBackground = true,
                        Name = "CdfCapture.EnumerateRecords"
                    };

                    thread.Start();

                    for (; ; )
                    {
                        // Wakes for the first record after an empty queue, or when the producer
                        // finishes.
                        enqueueEvent.WaitOne();

                        ICdfTraceRecord record;

                        do
                        {
                            // queueCountDelta drops by one for each yielded record, and adding it
                            // back shows whether more arrived meanwhile. Example: 5 yielded while
                            // 2 more were enqueued leaves a count of 2, so the loop drains again
                            // without waiting.
                            for (queueCountDelta = 0; queue.TryDequeue(out record); queueCountDelta--)
                            {
                                yield return record;
                            }
                        } while (Interlocked.Add(ref queueCount, queueCountDelta) > 0);

                        // Reached only once the count hit zero; thread is null once the producer's
                        // finally has run.
                        if (thread == null)
                        {
                            break;
                        }
                    }

                    ICdfTraceRecord recordOut;
                    // Picks up records that raced with the producer's exit.
                    while (queue.TryDequeue(out recordOut))
                    {
                        yield return recordOut;
                    }

                    // A parse error surfaces only after every record parsed before it has been
                    // yielded, and on the consumer's thread.
                    if (exception != null)
                    {
                        throw exception;
                    }
                }

                finally
                {
                    // Stops the producer if the consumer stopped early; it has no effect once
                    // parsing has already ended.
                    cancellationTokenSource.Cancel();
                }
            }
            finally
            {
                // Disposed last, after cancellation, which is why the producer checks IsClosed
                // before setting it.
                enqueueEvent.Dispose();
            }
        }

        /// <summary>
        /// Enumerates all CDF events found in the specified file. The enumeration is performed in a different thread using CDF file parsers.
        /// </summary>
        /// <param name="logFileName">Path to .etl or CDF .csv file.</param>
        /// <param name="readAheadLimit">Determines the number of store events is permitted to be read before
        /// they are enumerated by the method consumer. If the number of such events is reached (though
        /// only approximately), the reading thread will automatically sleep while the consumer catches up.
        /// This can be used to avoid using excessive amounts of memory to buffer any events that are
        /// being read from disk.</param>
        /// <param name="bufferSize">The size of internal file read buffers in bytes.</param>
        /// <param name="throwOnNonCdfCsvFile">If true, an <see cref="InvalidDataException"/> will be thrown if the CSV file
        /// has the wrong format. Otherwise, it will be silently ignored and no enumeration will be performed for that file.</param>
        /// <param name="cancellationToken">An optional token that can be monitored to cancel the enumeration.</param>
        /// <param name="parseFileEvent">If non-null, this action will be called as each file in the data source is scanned.</param>
        public static IEnumerable<ICdfTraceRecord> EnumerateRecords(string logFileName, int readAheadLimit, int bufferSize, bool throwOnNonCdfCsvFile = false, CancellationToken cancellationToken = default, Action<string, ParseFileEvents, Dictionary<string, object>> parseFileEvent = null)
        {
            // Uses the same iterator and signalling scheme as the overload above, plus
            // back-pressure. The producer blocks when it gets too far ahead, and the consumer
            // releases it.
            if (s_cacheFolder == null)
            {
                EnsureCacheFolder();
            }

            var stats = parseFileEvent != null ? new Dictionary<string, Dictionary<string, object>>(StringComparer.Ordinal) : null;

            // A non-positive limit falls back to 1024 records, and a non-positive buffer size to
            // 16384 bytes.
            if (readAheadLimit <= 0)
            {
                readAheadLimit = 1024;
            }

            if (bufferSize <= 0)
            {
                bufferSize = 16384;
            }

            var queue = new ConcurrentQueue<ICdfTraceRecord>();

            int queueCount = 0;
            // The producer pauses at twice the limit and is released once the consumer brings the
            // count to the limit or below. Example: a limit of 1024 pauses at 2048 queued records
            // and resumes at 1024 or fewer.
            int pauseAt = readAheadLimit * 2;
            bool writerPaused = false;
            // Set by the consumer whenever it drains the queue to zero. The producer's next pause
            // check consumes the flag instead of waiting.
            bool readerEmptiedTheQueue = false;

            int queueCountDelta;

            var enqueueEvent = new AutoResetEvent(false);
            Thread thread = null;

            Exception exception = null;

            try
            {
                using var cancellationTokenSource = cancellationToken.CanBeCanceled ? CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, new CancellationTokenSource().Token) : new CancellationTokenSource();

                try
                {
                    thread = new Thread(() =>
                    {
                        try
                        {
                            InternalParseFile(new CdfCaptureTraceRecordHandler(recordIn =>
                            {
                                queue.Enqueue(recordIn);

                                int newQueueCount = Interlocked.Increment(ref queueCount);
                                if (newQueueCount == 1)
                                {
                                    enqueueEvent.Set();
                                }
                                else if (newQueueCount >= pauseAt)
                                {
                                    // writerPaused and the Wait share the lock that the consumer
                                    // takes to Pulse. Monitor.Wait gives up the lock atomically,
                                    // so a release issued after the flag is set cannot be missed.
                                    lock (queue)
                                    {
                                        if (readerEmptiedTheQueue)
                                        {
                                            // The consumer finished emptying the queue while the producer (this lambda) was working.
                                            readerEmptiedTheQueue = false;
                                        }
                                        else if (!writerPaused)
                                        {
                                            // Tells the consumer that a Pulse is owed.
                                            writerPaused = true;
                                            // Releases the queue lock while blocked; the
                                            // consumer's Pulse wakes this thread.
                                            Monitor.Wait(queue);
                                        }
                                    }
                                }
                            }), logFileName, bufferSize, throwOnNonCdfCsvFile, cancellationTokenSource.Token, stats, parseFileEvent);
                        }

                        catch (Exception ex)
                        {
                            exception = ex;
                        }

                        finally
                        {
                            Interlocked.Exchange(ref thread, null);
                            if (!enqueueEvent.SafeWaitHandle.IsClosed)
                            {
                                enqueueEvent.Set();
                            }
                        }
                    })
                    {
                        IsBackground = true,
                        Name = "CdfCapture.EnumerateRecords"
                    };

                    thread.Start();

                    for (; ; )
                    {
                        enqueueEvent.WaitOne();

                        ICdfTraceRecord record;
                        int newQueueCount;

                        do
                        {
                            // At most readAheadLimit records per pass, so the count is recomputed
                            // and a paused producer released at least that often.
                            for (queueCountDelta = 0; queueCountDelta < readAheadLimit && queue.TryDequeue(out record); )
                            {
                                queueCountDelta++;
                                yield return record;
                            }

                            // newQueueCount is what remains after this pass, including records
                            // enqueued during it.
                            newQueueCount = Interlocked.Add(ref queueCount, -queueCountDelta);
                            // This is the release point: at or below the limit, which is half of
                            // the pause threshold.
                            if (newQueueCount <= readAheadLimit)
                            {
                                lock (queue)
                                {
                                    if (writerPaused)
                                    {
                                        writerPaused = false;
                                        Monitor.Pulse(queue);
                                    }

                                    if (newQueueCount == 0)
                                    {
                                        readerEmptiedTheQueue = true;
                                    }
                                }
                            }
                        } while (newQueueCount != 0);

                        // Reached only once the count hit zero.
                        if (thread == null)
                        {
                            break;
                        }
                    }

                    ICdfTraceRecord recordOut;
                    while (queue.TryDequeue(out recordOut))
                    {
                        yield return recordOut;
                    }

                    if (exception != null)
                    {
                        throw exception;
                    }
                }

                finally
                {
                    cancellationTokenSource.Cancel();
                }
            }
            finally
            {
                enqueueEvent.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Parses file events from all .csv, .etl and .zip files discovered in the source path and its subfolders, except those residing in "Sorted" folders.
        /// This method does not perform any matching, grouping or sorting on the events found.
        /// </summary>
        /// <param name="traceRecordHandler">The target CDF capture traces handler</param>
        /// <param name="sourcePath">The discovery source path. Defaults to <see cref="Directory.GetCurrentDirectory"/> if not specified.</param>
        /// <param name="searchPatterns">The semicolon-separated file search pattern(s), as supported by the <see cref="Directory.EnumerateFiles(string, string, SearchOption)"/> method. Defaults to "*.csv; *.etl; *.zip".</param>
        /// <param name="bufferSize">The size of word buffers to use during .csv and .etl parsing. This for tuning performance and memory consumption.</param>
        /// <param name="throwOnNonCdfCsvFile">Option to fail fast in case of corrupt or null archive files.</param>
        /// <param name="cancellationToken">An optional token that can be triggered to stop the parsing.</param>
        /// <param name="parseFileEvent">
        /// If specified, this action will be called before parsing of each discovered file
        /// begins and after it ends and with ParseFileEvents.BeginFile and ParseFileEvents.EndFile respectively, except for zip files, in which case
        /// ParseFileEvents.BeginZip and ParseFileEvents.EndZip are used respectively, in addition to ParseFileEvents.BeginFile
        /// and ParseFileEvents.EndFile for the individual files inside the zip. The file name and a dictionary with statistics about the file
        /// being parsed are also specified. If a file is detected as a duplicate, ParseFileEvents.DuplicateFile is used.
        /// </param>
        /// <returns>
        /// Returns the source statistics, a dictionary with the values "ZipFileCount", "CsvFileCount", "EtlFileCount" and "DuplicateCount".
        /// </returns>
        /// <seealso cref="ParseFile"/>
        public static Dictionary<string, object> ParseFiles(ICdfCaptureTraceRecordHandler traceRecordHandler, string sourcePath = null, string searchPatterns = null, int bufferSize = 0, bool throwOnNonCdfCsvFile = false, CancellationToken cancellationToken = default, Action<string, ParseFileEvents, Dictionary<string, object>> parseFileEvent = null)
        {
            if (traceRecordHandler == null)
            {
                throw new ArgumentNullException(nameof(traceRecordHandler));
            }


            // Null or empty means the current directory; a given folder must exist.
            if (string.IsNullOrEmpty(sourcePath))
            {
                sourcePath = Directory.GetCurrentDirectory();
            }
            else if (!Directory.Exists(sourcePath))
            {
                throw new ArgumentException($"Folder '{sourcePath}' does not exist.");
            }

            if (string.IsNullOrEmpty(searchPatterns))
            {
                searchPatterns = "*.csv; *.etl; *.zip";
            }

            if (s_cacheFolder == null)
            {
                EnsureCacheFolder();
            }

            //The stats dictionaries. They bind the physical files and provide access to their paths and properties like size and timestamps.
            var stats = parseFileEvent != null ? new Dictionary<string, Dictionary<string, object>>(StringComparer.Ordinal) : null;

            // Seeding SourceStatsKey turns on the per-type and duplicate counters in
            // UpdateSourceStats and AddFileStats.
            if (stats != null)
            {
                //Initialize the source main stats.
                stats[SourceStatsKey] = new Dictionary<string, object>(StringComparer.Ordinal)
                {
                    { "ZipFileCount", 0 },
                    { "CsvFileCount", 0 },
                    { "EtlFileCount", 0 },
                    { "DuplicateCount", 0 }
                };
            }

            // The directory tree is listed once, recursively. Only folders whose own last path
            // segment is exactly "Sorted" (case-sensitive) are skipped; folders beneath one are
            // still searched.
            IEnumerable<string> subDirs = getSubDirectories(sourcePath, (d) => !d.Split('\\').Last().Equals("Sorted"));
            // Patterns run one after another, each over the top folder and then every subfolder.
            // With the default, all .csv files are parsed before any .etl, and the first file seen
            // wins duplicate detection.
            foreach (var searchPattern in searchPatterns.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var extension = Path.GetExtension(searchPattern);
                // Semicolons on both sides match whole extensions only: ".cs" becomes ";.cs;",
                // which is not found. The extension is taken before trimming, so a pattern that
                // ends in a space fails here.
                if (";.csv;.etl;.zip;".IndexOf(";" + extension + ";", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    throw new ArgumentException($"Extension '{extension}' is not supported.", nameof(searchPatterns));
                }

                foreach (var logFileName in Directory.EnumerateFiles(sourcePath, searchPattern.Trim(), SearchOption.TopDirectoryOnly))
                {
                    // Cancellation ends each file loop separately; each later loop checks again
                    // and stops at once.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    InternalParseFile(traceRecordHandler, logFileName, bufferSize, throwOnNonCdfCsvFile, cancellationToken, stats, parseFileEvent);
                }

                foreach (string subDir in subDirs)
                {
                    foreach (var logFileName in Directory.EnumerateFiles(subDir, searchPattern.Trim(), SearchOption.TopDirectoryOnly))
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }

                        InternalParseFile(traceRecordHandler, logFileName, bufferSize, throwOnNonCdfCsvFile, cancellationToken, stats, parseFileEvent);
                    }
                }
            }

            return ((IDictionary<string, Dictionary<string, object>>)stats).GetValueOrDefault(SourceStatsKey);
        }

        private static IEnumerable<string> getSubDirectories(string sourcePath, Func<string, bool> dirFilter)
        {
            return Directory.GetDirectories(sourcePath, "*.*", SearchOption.AllDirectories).Where(dirFilter);
        }

        /// <summary>
        /// Processes the specified CDF trace log file, extracting the CDF events within, according to the file extension
        /// using a .csv or .etl parser.
        /// </summary>
        /// <param name="logFileName">Full path to a .csv or .etl file with CDF data.</param>
        /// <param name="traceRecordHandler">The handler to dispatch the parsed events.</param>
        /// <param name="bufferSize">The size of internal file read buffers in bytes.</param>
        /// <param name="throwOnNonCdfCsvFile">If true, an <see cref="InvalidDataException"/> will be thrown if the CSV file
        /// has the wrong format. Otherwise, it will be silently ignored and no enumeration will be performed for that file.</param>
        /// <param name="cancellationToken">A token that can be monitored to cancel the read operation.</param>
        public static void ParseFile(ICdfCaptureTraceRecordHandler traceRecordHandler, string logFileName, int bufferSize = 0, bool throwOnNonCdfCsvFile = false, CancellationToken cancellationToken = default, Action<string, ParseFileEvents, Dictionary<string, object>> parseFileEvent = null)
        {
            if (logFileName == null)
            {
                throw new ArgumentNullException(nameof(logFileName));
            }

            if (traceRecordHandler == null)
            {
                throw new ArgumentNullException(nameof(traceRecordHandler));
            }

            if (s_cacheFolder == null)
            {
                EnsureCacheFolder();
            }

            var stats = parseFileEvent != null ? new Dictionary<string, Dictionary<string, object>>(StringComparer.Ordinal) : null;

            InternalParseFile(traceRecordHandler, logFileName, bufferSize, throwOnNonCdfCsvFile, cancellationToken, stats, parseFileEvent);
        }

        /// <summary>
        /// Dispatches by extension: a .zip is opened and walked, a .csv goes to the CSV parser, and
        /// every other extension goes to the ETL reader. stats is non-null exactly when the public
        /// caller passed a parseFileEvent, and TryGetFileTimeZone passes both as null. That pairing
        /// is what the stats[...] lookups below depend on.
        /// </summary>
        private static void InternalParseFile(ICdfCaptureTraceRecordHandler traceRecordHandler, string logFileName, int bufferSize, bool throwOnNonCdfCsvFile, CancellationToken cancellationToken, Dictionary<string, Dictionary<string, object>> stats, Action<string, ParseFileEvents, Dictionary<string, object>> parseFileEvent = null)
        {
            // Zero or negative selects 16384 bytes.
            if (bufferSize <= 0)
            {
                bufferSize = 16384;
            }

            var extension = Path.GetExtension(logFileName);
            if (extension.Equals(".zip", StringComparison.OrdinalIgnoreCase))
            {
                using (var zipArchive = ZipFile.OpenRead(logFileName))
                {
                    if (stats != null)
                    {
                        // Counted only after the archive opened; an unreadable zip throws before
                        // it is counted.
                        UpdateSourceStats(logFileName, extension, stats);
                    }

                    ParseZipArchive(logFileName, zipArchive, traceRecordHandler, bufferSize, throwOnNonCdfCsvFile, cancellationToken, stats, parseFileEvent);
                }
            }
            else
            {
                // Stats are keyed by file name without its folder, so equal names in different
                // folders share one entry.
                var logFileNameOnly = Path.GetFileName(logFileName);

                // Without stats there is no duplicate detection, and every file is parsed.
                if (stats == null || AddFileStats(logFileName, null, stats))
                {
                    var statsItem = parseFileEvent != null ? stats[logFileNameOnly] : null;

                    if (stats != null && statsItem != null)
                    {
                        try
                        {
                            // Probes the file by parsing it up to its first record, so the file is
                            // opened twice.
                            string timeZone = TryGetFileTimeZone(logFileName);
                            if (timeZone != null)
                            {
                                statsItem["TimeZone"] = timeZone;
                            }
                        }
                        catch (InvalidDataException) when (!throwOnNonCdfCsvFile && extension.Equals(".csv", StringComparison.OrdinalIgnoreCase))
                        {
                            //TryGetFileTimeZone failed because the file was not a CDF csv trace file.
                            return;
                        }
                    }

                    if (stats != null)
                    {
                        UpdateSourceStats(logFileName, extension, stats);
                    }

                    // BeginFile fires after AddFileStats and the time zone probe, so statsItem
                    // already holds the path, size, write time and any TimeZone.
                    parseFileEvent?.Invoke(logFileNameOnly, ParseFileEvents.BeginFile, statsItem);

                    if (extension.Equals(".csv", StringComparison.OrdinalIgnoreCase))
                    {
                        // FileShare.ReadWrite allows reading a file that another process still has
                        // open for writing. UTF-8 is assumed unless a byte order mark says
                        // otherwise.
                        using (var textReader = new StreamReader(new FileStream(logFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, bufferSize, FileOptions.SequentialScan), Encoding.UTF8, true, bufferSize))
                        {
                            long recordCount = ParseCsvStream(textReader, traceRecordHandler, throwOnNonCdfCsvFile, cancellationToken);
                            if (statsItem != null) statsItem["RecordCount"] = recordCount;
                        }
                    }
                    else
                    {
                        long recordCount = ParseEtlFile(logFileName, traceRecordHandler, cancellationToken);
                        if (statsItem != null) statsItem["RecordCount"] = recordCount;
                    }

                    parseFileEvent?.Invoke(logFileNameOnly, ParseFileEvents.EndFile, statsItem);
                }
                else
                {
                    // The dictionary passed is the latest duplicate's stats, not those of the
                    // first file with that name.
                    parseFileEvent?.Invoke(logFileNameOnly, ParseFileEvents.DuplicateFile, stats[DuplicateStatsKey]);
                }
            }
        }

        /// <summary>
        /// Chooses the extraction folder and wipes it once its creation time is more than 24 hours
        /// old, so cached entries last about a day at most.
        /// </summary>
        private static void EnsureCacheFolder()
        {
            // Prefer SSD drive unless it isn't present (yet) on the computer.
            string newCacheFolder;
            bool isDriverDPresentAndConfiguredAsSSD = false;
            foreach (var driveInfo in DriveInfo.GetDrives())
            {
                // The D: folder is used only when D: passes every one of these checks; any
                // mismatch falls back to a folder under LocalApplicationData.
                if (driveInfo.IsReady && driveInfo.DriveFormat == "NTFS" && driveInfo.DriveType == DriveType.Fixed && driveInfo.Name == "D:\\" && driveInfo.VolumeLabel == "Temporary Storage" && driveInfo.RootDirectory.FullName == "D:\\")
                {
                    isDriverDPresentAndConfiguredAsSSD = true;
                    break;
                }
            }

            if (isDriverDPresentAndConfiguredAsSSD)
            {
                newCacheFolder = Path.Combine("D:\\", @"Temp\CdfCache");
            }
            else
            {
                newCacheFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Obrotro\CdfCaptureService\CdfCaptureFileProcessing");
            }

            // Creating the folder first gives a brand-new folder a current creation time, so it
            // survives the age check below.
            if (!Directory.Exists(newCacheFolder))
            {
                Directory.CreateDirectory(newCacheFolder);
            }

            bool create = true;
            if (Directory.Exists(newCacheFolder))
            {
                create = false;

                try
                {
                    // Age is judged by the folder's creation time, not its contents. A folder
                    // created 25 hours ago is removed even if files were extracted into it a
                    // minute ago.
                    if (Directory.GetCreationTime(newCacheFolder) < DateTime.Now.AddHours(-24))
                    {
                        Directory.Delete(newCacheFolder, recursive: true);
                        create = true;
                    }
                }
                catch
                {
                    // The folder might be locked and can't be deleted; it is then kept.
                }
            }

            if (create)
            {
                Directory.CreateDirectory(newCacheFolder);
            }

            // Assigned even when deletion failed, so an old folder stays in use.
            s_cacheFolder = newCacheFolder;
        }

        /// <summary>
        /// Cache files are named by entry name only and sit flat in the cache folder. Same-named
        /// entries from different archives or subfolders share one file. An entry is extracted
        /// again when its length or write time differs from the cached file.
        /// </summary>
        private static string GetOrCreateCachePath(ZipArchiveEntry entry)
        {
            var entryFileInfo = new FileInfo(Path.Combine(s_cacheFolder, entry.Name));
            // ExtractToFile sets the file's last write time from the entry, which lets this
            // comparison match on a later call.
            if (!entryFileInfo.Exists || entry.Length != entryFileInfo.Length || entry.LastWriteTime.DateTime != File.GetLastWriteTime(entryFileInfo.FullName))
            {
                if (entryFileInfo.Exists)
                {
                    entryFileInfo.Delete();
                }

                entry.ExtractToFile(entryFileInfo.FullName);
                File.SetCreationTime(entryFileInfo.FullName, entry.LastWriteTime.DateTime);
            }

            // This path is the same one AddFileStats records as CachePath.
            return entryFileInfo.FullName;
        }

        /// <summary>
        /// Returns false for a duplicate, meaning the same file name, UTC write time and size as an
        /// entry already recorded. The first file keeps its entry. A non-duplicate with a name seen
        /// before replaces the earlier entry.
        /// </summary>
        private static bool AddFileStats(string filePath, ZipArchiveEntry entry, Dictionary<string, Dictionary<string, object>> stats)
        {
            string logFileNameOnly;
            DateTime lastWriteUtc;
            double sizeKb;
            if (entry != null)
            {
                logFileNameOnly = entry.Name;
                lastWriteUtc = entry.LastWriteTime.UtcDateTime;
                // Size in KB as a double: 1536 bytes is 1.5. A duplicate must match exactly.
                sizeKb = entry.Length / 1024.0;
            }
            else
            {
                logFileNameOnly = Path.GetFileName(filePath);
                var fileInfo = new FileInfo(filePath);
                lastWriteUtc = fileInfo.LastWriteTimeUtc;
                sizeKb = fileInfo.Length / 1024.0;
            }

            // Based on file size, file name and last write time, try to detect if the file is a duplicate.
            bool isDuplicate = false;
            Dictionary<string, object> existingStats;
            if (stats.TryGetValue(logFileNameOnly, out existingStats) && existingStats.TryGetValue("LastWriteTimeUTC", out object existingStatsLastWriteTimeUtc) && existingStats.TryGetValue("SizeKB", out object existingStatsSizeKb) && lastWriteUtc == (DateTime)existingStatsLastWriteTimeUtc && sizeKb == (double)existingStatsSizeKb)
            {
                isDuplicate = true;
            }

            var newStats = new Dictionary<string, object>(StringComparer.Ordinal)
            {
                { "FilePath", filePath },
                { "LastWriteTimeUTC", lastWriteUtc },
                { "SizeKB", sizeKb },
            };

            if (entry != null)
            {
                // Only zip entries get a CachePath; it mirrors GetOrCreateCachePath's naming.
                newStats["CachePath"] = Path.Combine(s_cacheFolder, logFileNameOnly);
            }

            if (isDuplicate)
            {
                if (stats != null && stats.TryGetValue(SourceStatsKey, out Dictionary<string, object> sourceStats))
                {
                    sourceStats.TryGetValue("DuplicateCount", out object numDuplicates);
                    // DuplicateCount is kept only when ParseFiles seeded the source stats.
                    sourceStats["DuplicateCount"] = (int)numDuplicates + 1;
                }

                if (stats != null)
                {
                    // Only the most recent duplicate is kept under this key.
                    stats[DuplicateStatsKey] = newStats;
                }

                return false;
            }
            else
            {
                stats[logFileNameOnly] = newStats;
                return true;
            }
        }

        private static void UpdateSourceStats(string filePathOrName, string extension, Dictionary<string, Dictionary<string, object>> stats)
        {
            // Only ParseFiles seeds the source stats, so counting does nothing for the other entry
            // points.
            if (!stats.TryGetValue(SourceStatsKey, out Dictionary<string, object> sourceStats))
            {
                return;
            }

            if (extension.Equals(".csv", StringComparison.OrdinalIgnoreCase))
            {
                sourceStats.TryGetValue("CsvFileCount", out object csvFileCount);
                sourceStats["CsvFileCount"] = (int)csvFileCount + 1;
            }
            else if (extension.Equals(".etl", StringComparison.OrdinalIgnoreCase))
            {
                sourceStats.TryGetValue("EtlFileCount", out object etlFileCount);
                sourceStats["EtlFileCount"] = (int)etlFileCount + 1;
            }
            else if (extension.Equals(".zip", StringComparison.OrdinalIgnoreCase))
            {
                sourceStats.TryGetValue("ZipFileCount", out object zipFileCount);
                sourceStats["ZipFileCount"] = (int)zipFileCount + 1;
            }
        }

        /// <summary>
        /// Finds out the time zone recorded in the specified trace file.
        /// </summary>
        /// <param name="filePath">The CDF .csv or .etl file to analyze.</param>
        /// <returns>The discovered time zone.</returns>
        /// <exception cref="InvalidDataException">If the specified file isn't a valid CDF CSV file.</exception>
        public static string TryGetFileTimeZone(string filePath)
        {
            // Stays null when the file yields no record.
            string timeZone = null;

            using var parsingCancellation = new CancellationTokenSource();

            // Null stats and callback keep the probe from collecting statistics or probing again.
            // Passing true makes a malformed CSV line before the first record throw.
            InternalParseFile(new CdfCaptureTraceRecordHandler(recordIn =>
            {
                timeZone = recordIn.Metadata["TimeZoneId"];
                // Cancelling after the first record stops the parse: the CSV loop checks the token
                // on each line, and for ETL the registration in ParseEtlFile runs Stop.
                parsingCancellation.Cancel();
            }), filePath, 0, true, parsingCancellation.Token, null, null);

            return timeZone;
        }

        /// <summary>
        /// Reads an .etl file through a throwaway CdfCapture that has no ETW session, only an open
        /// trace handle. Returns how many message events arrived.
        /// </summary>
        private static long ParseEtlFile(string logFileName, ICdfCaptureTraceRecordHandler traceRecordHandler, CancellationToken cancellationToken)
        {
            // m_options stays null, so Stop never disposes the caller's handler. m_stopOnDispose
            // makes Dispose call Stop, which here only closes the trace handle.
            var cdfCapture = new CdfCapture(null)
            {
                m_stopOnDispose = true,
                m_traceRecordHandler = traceRecordHandler
            };

            try
            {
                var structLogFile = new NativeMethods.EVENT_TRACE_LOGFILEW
                {
                    LogFileName = logFileName,
                    ProcessTraceMode = 0x10000000u, // PROCESS_TRACE_MODE_EVENT_RECORD
                    EventCallback = cdfCapture.m_eventCallback,
                };

                // OpenTrace gets the callback from structLogFile. The delegate lives in
                // cdfCapture.m_eventCallback for as long as cdfCapture does.
                ulong rawOpenTraceHandle = NativeMethods.OpenTrace(ref structLogFile);

                // An invalid handle is recognized by its lower 32 bits.
                if (unchecked((int)rawOpenTraceHandle) == -1)
                {
                    // With no code given, Win32Exception takes the last Win32 error.
                    throw new Win32Exception();
                }
                cdfCapture.m_openTraceHandle = new OpenTraceHandle(rawOpenTraceHandle);

                // Cancellation runs Stop without flushing. That disposes the open trace handle,
                // possibly while ProcessTrace is still running on this thread.
                var cancellationRegistration = cancellationToken.CanBeCanceled ? cancellationToken.Register(() => cdfCapture.Stop(flush: false)) : default(CancellationTokenRegistration);
                try
                {
                    // Runs ProcessTrace on this thread rather than a new one. Its errors are
                    // logged, not thrown.
                    cdfCapture.ProcessTraceThread();
                    // Counts every MessageGuid event, including those dropped for short payloads.
                    return cdfCapture.m_traceNumber;
                }
                finally
                {
                    cancellationRegistration.Dispose();
                }
            }
            finally
            {
                cdfCapture?.Dispose();
            }
        }

        /// <summary>
        /// Walks one archive level. .csv and .etl entries are extracted to the cache and parsed,
        /// and .zip entries recurse. All other entries are skipped, including folder entries whose
        /// Name is empty. zipStats counts only this level's entries.
        /// </summary>
        private static void ParseZipArchive(string zipFilename, ZipArchive zipArchive, ICdfCaptureTraceRecordHandler traceRecordHandler, int bufferSize, bool throwOnNonCdfCsvFile, CancellationToken cancellationToken, Dictionary<string, Dictionary<string, object>> stats, Action<string, ParseFileEvents, Dictionary<string, object>> parseFileEvent = null)
        {
            var zipFilenameOnly = Path.GetFileName(zipFilename);

            Dictionary<string, object> zipStats = null;
            if (parseFileEvent != null)
            {
                zipStats = new Dictionary<string, object>(StringComparer.Ordinal)
                {
                    { "FilePath", zipFilename }
                };

                // A nested archive has no file on disk, so its size is not reported.
                var zipFileInfo = new FileInfo(zipFilename);
                if (zipFileInfo.Exists)
                {
                    zipStats.Add("SizeKb", zipFileInfo.Length / 1024.0);
                }

                // BeginZip carries only the path and size; the counts are added before EndZip.
                parseFileEvent(zipFilenameOnly, ParseFileEvents.BeginZip, zipStats);
            }

            int zipFileCount = 0;
            int csvFileCount = 0;
            int etlFileCount = 0;
            int duplicateCount = 0;

            foreach (var entry in zipArchive.Entries)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                string entryFilename = entry.Name;
                string extension = Path.GetExtension(entryFilename);
                if (extension.Equals(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    // A duplicate entry is neither extracted nor parsed.
                    if (stats == null || AddFileStats(zipFilename, entry, stats))
                    {
                        string csvFilePath = GetOrCreateCachePath(entry);

                        var statsItem = parseFileEvent != null ? stats[entryFilename] : null;

                        if (stats != null && statsItem != null)
                        {
                            try
                            {
                                string timeZone = TryGetFileTimeZone(csvFilePath);
                                if (timeZone != null)
                                {
                                    statsItem["TimeZone"] = timeZone;
                                }
                            }
                            catch (InvalidDataException) when (!throwOnNonCdfCsvFile)
                            {
                                // TryGetFileTimeZone failed because the file was not a CDF csv trace file.
                                continue;
                            }
                        }

                        if (stats != null)
                        {
                            UpdateSourceStats(entryFilename, extension, stats);
                        }

                        // Counts entries that reached parsing; an entry that the probe's catch
                        // skips is not counted.
                        ++csvFileCount;
                        parseFileEvent?.Invoke(entryFilename, ParseFileEvents.BeginFile, statsItem);

                        using (var textReader = new StreamReader(new FileStream(csvFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, bufferSize, FileOptions.SequentialScan), Encoding.UTF8, true, bufferSize))
                        {
                            try
                            {
                                // A non-CDF CSV is dropped quietly unless throwOnNonCdfCsvFile is
                                // set; EndFile still fires for it.
                                var recordCount = ParseCsvStream(textReader, traceRecordHandler, throwOnNonCdfCsvFile, cancellationToken);
                                if (stats != null) statsItem["RecordCount"] = recordCount;
                            }
                            catch (InvalidDataException)
                            {
                                if (throwOnNonCdfCsvFile)
                                {
                                    throw;
                                }
                            }

                            parseFileEvent?.Invoke(entryFilename, ParseFileEvents.EndFile, statsItem);
                        }
                    }
                    else
                    {
                        ++duplicateCount;
                        parseFileEvent?.Invoke(entryFilename, ParseFileEvents.DuplicateFile, stats[DuplicateStatsKey]);
                    }
                }
                else if (extension.Equals(".etl", StringComparison.OrdinalIgnoreCase))
                {
                    if (stats == null || AddFileStats(zipFilename, entry, stats))
                    {
                        string etlFilePath = GetOrCreateCachePath(entry);

                        var statsItem = parseFileEvent != null ? stats[entryFilename] : null;

                        if (stats != null && statsItem != null)
                        {
                            string timeZone = TryGetFileTimeZone(etlFilePath);
                            if (timeZone != null)
                            {
                                statsItem["TimeZone"] = timeZone;
                            }
                        }

                        if (stats != null)
                        {
                            UpdateSourceStats(entryFilename, extension, stats);
                        }

                        ++etlFileCount;

                        // throwOnNonCdfCsvFile also decides whether an ETL failure raised as a
                        // Win32Exception propagates. When it is swallowed, EndFile is not raised
                        // for that entry.
                        try
                        {
                            parseFileEvent?.Invoke(entryFilename, ParseFileEvents.BeginFile, statsItem);

                            var recordCount = ParseEtlFile(etlFilePath, traceRecordHandler, cancellationToken);
                            if (statsItem != null)
                            {
                                statsItem["RecordCount"] = recordCount;
                            }

                            parseFileEvent?.Invoke(entryFilename, ParseFileEvents.EndFile, statsItem);
                        }
                        catch (Win32Exception)
                        {
                            if (throwOnNonCdfCsvFile)
                            {
                                throw;
                            }
                        }
                    }
                    else
                    {
                        ++duplicateCount;
                        parseFileEvent?.Invoke(entryFilename, ParseFileEvents.DuplicateFile, stats[DuplicateStatsKey]);
                    }
                }
                else if (extension.Equals(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    // Nested archives count toward ZipFileCount both here and in the source stats.
                    ++zipFileCount;

                    if (stats != null) UpdateSourceStats(entryFilename, extension, stats);

                    // The nested archive is read straight from the entry stream and is never
                    // written to the cache folder.
                    using (var zipStream = entry.Open())
                    using (var zipAchive = new ZipArchive(zipStream))
                    {
                        try
                        {
                            // entry.FullName is the path inside the outer archive, and nested
                            // archives are reported under that name.
                            ParseZipArchive(entry.FullName, zipAchive, traceRecordHandler, bufferSize, throwOnNonCdfCsvFile, cancellationToken, stats, parseFileEvent);
                        }
                        catch (InvalidDataException)
                        {
                            if (throwOnNonCdfCsvFile)
                            {
                                throw;
                            }
                        }
                    }
                }
            } // foreach zipArchive in entries

            if (parseFileEvent != null)
            {
                zipStats.Add("CsvFileCount", csvFileCount);
                zipStats.Add("EtlFileCount", etlFileCount);
                zipStats.Add("ZipFileCount", zipFileCount);
                zipStats.Add("DuplicateCount", duplicateCount);

                parseFileEvent(zipFilenameOnly, ParseFileEvents.EndZip, zipStats);
            }

        }

        /// <summary>
        /// Parses the database text format CSV file from the specified text reader.
        /// </summary>
        /// <param name="textReader">A <see cref="TextReader"/> from which to read the database text format CSV
        /// content.</param>
        /// <param name="throwOnNonCdfCsvFile">True if parsing a non-CDF file should throw an <see cref="InvalidDataException"/> exception, false to ignore all lines which don't conform to the database text format.</param>
        /// <param name="traceRecordHandler">The handler to dispatch the parsed lines.</param>
        /// <param name="cancellationToken">A token that can be monitored to cancel the read operation.</param>
        /// <seealso cref="ParseFile"/>
        public static long ParseCsvStream(TextReader textReader, ICdfCaptureTraceRecordHandler traceRecordHandler, bool throwOnNonCdfCsvFile = false, CancellationToken cancellationToken = default)
        {
            if (textReader == null)
            {
                throw new ArgumentNullException(nameof(textReader));
            }

            if (traceRecordHandler == null)
            {
                throw new ArgumentNullException(nameof(traceRecordHandler));
            }

            // Column positions for the standard header. The Process Name variant shifts every
            // column from Session ID onward by one, and the Process Name field itself is never
            // read.
            const int cColumnCountMinimum = 12;
            int cRowLength = 15;
            int cColumnIndexLast = 14;
            int cColumnIndexTraceNumber = 0;
            int cColumnIndexCpu = 1;
            int cColumnIndexTime = 2;
            int cColumnIndexThreadId = 3;
            int cColumnIndexProcessId = 4;
            int cColumnIndexSessionId = 5;
            int cColumnIndexModule = 6;
            int cColumnIndexFile = 7;
            int cColumnIndexLine = 8;
            int cColumnIndexMethod = 9;
            int cColumnIndexLevel = 10;
            int cColumnIndexClass = 11;
            int cColumnIndexMessage = 12;
            int cColumnIndexComment = 13;

            // Read just the header row and verify that the content is a CDF CSV file produced by database-textformat.js
            var line = textReader.ReadLine();
            // The header must match exactly, including case and spacing. Any other header throws
            // InvalidDataException, whatever throwOnNonCdfCsvFile says.
            if (line != "#,CPU,Time,Thread ID,Process ID,Session ID,Module,Src,Line,Function,Level,Class,Message,Comments")
            {
                // Alternate format with a Process Name column inserted after Process ID.
                if (line == "#,CPU,Time,Thread ID,Process ID,Process Name,Session ID,Module,Src,Line,Function,Level,Class,Message,Comments")
                {
                    cRowLength++;
                    cColumnIndexLast++;
                    cColumnIndexSessionId++;
                    cColumnIndexModule++;
                    cColumnIndexFile++;
                    cColumnIndexLine++;
                    cColumnIndexMethod++;
                    cColumnIndexLevel++;
                    cColumnIndexClass++;
                    cColumnIndexMessage++;
                    cColumnIndexComment++;
                }
                else
                {
                    throw new InvalidDataException("File does not have the correct CDF headers");
                }
            }

            // Sized to the header's field count; rows with more fields are reported by
            // ParseCsvLine rather than stored.
            var row = new string[cRowLength];
            var sb = new StringBuilder(4096);

            long recordCount = 0;

            int columnCount;
            // Cancellation is checked once before each line is read.
            while (!cancellationToken.IsCancellationRequested && (columnCount = ParseCsvLine(textReader, row, sb)) >= 0)
            {
                // columnCount is the index of the last field, so 12 means 13 fields. Accepted
                // values run from 12 to cColumnIndexLast.
                if (columnCount < cColumnCountMinimum || columnCount > cColumnIndexLast)
                {
                    // Skip non-conforming lines or treat as an error
                    if (throwOnNonCdfCsvFile)
                    {
                        throw new InvalidDataException("Invalid CDF .csv content.");
                    }

                    continue;
                }

                var record = new CdfTraceRecord();

                // A failed parse leaves the field at its default, 0 or DateTime.MinValue.
                // NumberStyles.None accepts digits only, so a sign or a space fails.
                long.TryParse(row[cColumnIndexTraceNumber], NumberStyles.None, CultureInfo.InvariantCulture, out record.m_traceNumber);
                int.TryParse(row[cColumnIndexCpu], NumberStyles.None, CultureInfo.InvariantCulture, out record.m_cpu);

                // Exactly five fractional-second digits are required; any other precision leaves
                // m_time at DateTime.MinValue.
                DateTime.TryParseExact(row[cColumnIndexTime], "yyyy/MM/dd HH:mm:ss.fffff", CultureInfo.InvariantCulture, DateTimeStyles.None, out record.m_time);

                int.TryParse(row[cColumnIndexThreadId], NumberStyles.None, CultureInfo.InvariantCulture, out record.m_threadId);
                int.TryParse(row[cColumnIndexProcessId], NumberStyles.None, CultureInfo.InvariantCulture, out record.m_processId);
                int.TryParse(row[cColumnIndexSessionId], NumberStyles.None, CultureInfo.InvariantCulture, out record.m_sessionId);
                record.m_moduleName = row[cColumnIndexModule];
                int.TryParse(row[cColumnIndexLevel], NumberStyles.None, CultureInfo.InvariantCulture, out record.m_level);

                // The class may be serialized either as an enum name or as an integer
                if (!Enum.TryParse(row[cColumnIndexClass], out record.m_class))
                {
                    if (int.TryParse(row[cColumnIndexClass], NumberStyles.None, CultureInfo.InvariantCulture, out int class_))
                    {
                        record.m_class = (CdfClass)class_;
                    }
                }

                record.m_message = row[cColumnIndexMessage];
                record.m_file = row[cColumnIndexFile];
                int.TryParse(row[cColumnIndexLine], NumberStyles.None, CultureInfo.InvariantCulture, out record.m_line);
                record.m_method = row[cColumnIndexMethod];
                record.m_comment = row[cColumnIndexComment];

                // The handler runs synchronously on the reading thread, once per accepted line.
                traceRecordHandler.OnHandleRecord(record);
                ++recordCount;
            }

            return recordCount;
        }
        #endregion

        #region Internal instance methods
        /// <summary>
        /// Starts the ETW session. It logs to a file when the options carry no TraceRecordHandler.
        /// Otherwise a background ProcessTrace thread consumes the session in real time.
        /// </summary>
        private void InternalStart(CdfCaptureOptions options)
        {
            if (m_stopOnDispose == null)
            {
                m_stopOnDispose = true;
            }

            // Locks the caller's options instance itself, not a copy; Stop clears the flag.
            options.m_isReadOnly = true;

            m_options = options;
            m_eventTracePropertiesWrapper = new EventTracePropertiesWrapper();
            unsafe
            {
                var properties = m_eventTracePropertiesWrapper.Properties;

                m_stats = new CdfCaptureStats(properties);

                if (m_options.TraceRecordHandler == null)
                {
                    // Without a LogFileName the file is named after the session and rooted in the
                    // executable's folder below.
                    string logFileName = m_options.LogFileName ?? (m_sessionName + ".etl");
                    // The directory is taken before placeholder substitution and rooting, so
                    // CreateDirectory below sees the name as given.
                    var directory = Path.GetDirectoryName(logFileName);

                    // Multi-file logs need a sequence number placeholder
                    if (m_options.FileMode == CdfCaptureFileMode.MultipleSequentialLogs && !logFileName.Contains("%d"))
                    {
                        // Example: C:\Logs\S.etl becomes C:\Logs\S-%d.etl, and ETW fills in the
                        // sequence number.
                        logFileName = Path.Combine(directory, Path.GetFileNameWithoutExtension(logFileName) + "-%d.etl");
                    }

                    logFileName = ProcessLogFileNameSubstitutions(logFileName);

                    // Create the directory if it doesn't exist yet
                    try
                    {
                        Directory.CreateDirectory(directory);
                    }
                    catch
                    {
                        // ETW will throw anyway, so just prevent throwing from CreateDirectory.
                    }

                    m_eventTracePropertiesWrapper.LogFileName = logFileName;
                    // MaximumFileSize is set only for file-logging sessions.
                    properties->MaximumFileSize = (uint)m_options.MaximumFileSize;
                }

                properties->LogFileMode = m_options.ToLogFileMode();

                // Wnode.ClientContext selects the clock ETW uses for event timestamps.
                properties->Wnode.ClientContext = (uint)m_options.ClockType;

                properties->BufferSize = (uint)m_options.BufferSize;
                properties->MinimumBuffers = (uint)m_options.MinimumBuffers;
                properties->MaximumBuffers = (uint)m_options.MaximumBuffers;

                properties->FlushTimer = (uint)m_options.FlushTimer;

                // m_sessionHandle stays 0 if this fails, and Stop then skips the stop call.
                uint status = NativeMethods.StartTrace(out m_sessionHandle, m_sessionName, properties);
                if (status != 0)
                {
                    throw new Win32Exception(unchecked((int)status));
                }

                // Read the actual (possibly adjusted) file name and session name, they can differ from the provided ones
                m_logFileName = m_eventTracePropertiesWrapper.LogFileName;
                m_guid = properties->Wnode.Guid;

                if (m_options.TraceRecordHandler != null)
                {
                    // Set before the consumer opens, because events may be delivered as soon as
                    // ProcessTrace runs.
                    m_traceRecordHandler = m_options.TraceRecordHandler;

                    // Real-time consumers attach by session name; there is no file.
                    var structLogFile = new NativeMethods.EVENT_TRACE_LOGFILEW
                    {
                        LoggerName = m_sessionName, // No file name saved for realtime-only consumers.
                        ProcessTraceMode = 0x10000000u | 0x00000100u, // PROCESS_TRACE_MODE_EVENT_RECORD | PROCESS_TRACE_MODE_REAL_TIME
                        EventCallback = m_eventCallback
                    };

                    ulong rawOpenTraceHandle = NativeMethods.OpenTrace(ref structLogFile);

                    // An invalid handle is recognized by its lower 32 bits.
                    if (unchecked((int)rawOpenTraceHandle) == -1)
                    {
                        throw new Win32Exception();
                    }
                    m_openTraceHandle = new OpenTraceHandle(rawOpenTraceHandle);

                    // At this point the session is live. However, the consumer session to receive the event also needs to be started on a
                    // separate thread that services the capture session callbacks. Don't block on this thread. This will terminate when the consumer trace handle closes.
                    m_processTraceThread = new Thread(ProcessTraceThread)
                    {
                        IsBackground = true,
                        Name = "CdfCapture.ProcessTraceThread"
                    };

                    // If OpenTrace above fails, the session is already running; Start's catch
                    // disposes this capture, which stops it.
                    m_processTraceThread.Start();
                }
            }
        }

        /// <summary>
        /// Expands {ProcessFolder}, {ProcessName}, {ProcessNameWithoutExtension}, {ProcessId} and
        /// {SessionName}. Example: "{SessionName}-{ProcessId}.etl" for session S in process 42
        /// becomes "S-42.etl", which is then rooted in the executable's folder.
        /// </summary>
        private string ProcessLogFileNameSubstitutions(string logFileName)
        {
            var currentProcess = Process.GetCurrentProcess();
            var mainModule = currentProcess.MainModule;

            logFileName = logFileName.Replace("{ProcessFolder}", Path.GetDirectoryName(mainModule.FileName));
            logFileName = logFileName.Replace("{ProcessName}", mainModule.ModuleName);
            logFileName = logFileName.Replace("{ProcessNameWithoutExtension}", Path.GetFileNameWithoutExtension(mainModule.ModuleName));
            logFileName = logFileName.Replace("{ProcessId}", currentProcess.Id.ToString(CultureInfo.InvariantCulture));
            // A null session name removes the placeholder.
            logFileName = logFileName.Replace("{SessionName}", m_sessionName);

            // Relative names resolve against the executable's folder, not the current directory.
            if (!Path.IsPathRooted(logFileName))
            {
                logFileName = Path.Combine(Path.GetDirectoryName(mainModule.FileName), logFileName);
            }

            return logFileName;
        }

        /// <summary>
        /// Permits capturing events to a trace session. This control applies to any components (CDF modules) that are listed in
        /// <paramref name="moduleNamesOrGuids"/>. Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken. If modules are specified with names that can't be mapped
        /// to component GUIDs based on how they were registered in the current system, they will be skipped.
        /// </summary>
        /// <param name="moduleNamesOrGuids">The names or GUIDs of the CDF components to be enabled for logging.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(params string[] moduleNamesOrGuids)
        {
            // Flags and level default to the options used to start the session.
            return EnableModules(m_options.Flags, m_options.Level, null, true, moduleNamesOrGuids);
        }

        /// <summary>
        /// Permits capturing events to a trace session. This control applies to any components (CDF modules) that are listed in
        /// <paramref name="moduleNamesOrGuids"/>. Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken. If modules are specified with names that can't be mapped
        /// to component GUIDs based on how they were registered in the current system, they will be skipped.
        /// </summary>
        /// <param name="throwOnFailure">Whether or not an exception should be thrown if a module is specified erroneously
        /// or doesn't include ".dll".</param>
        /// <param name="moduleNamesOrGuids">The names or GUIDs of the CDF components to be enabled for logging.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(bool throwOnFailure, params string[] moduleNamesOrGuids)
        {
            return EnableModules(m_options.Flags, m_options.Level, null, throwOnFailure, moduleNamesOrGuids);
        }

        /// <summary>
        /// Permits capturing events to a trace session. This control applies to any components (CDF modules) that are listed in
        /// <paramref name="moduleNamesOrGuids"/>. Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken. If modules are specified with names that can't be mapped
        /// to component GUIDs based on how they were registered in the current system, they will be skipped.
        /// </summary>
        /// <param name="moduleNamesOrGuids">The names or GUIDs of the CDF components to be enabled for logging.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(int level, params string[] moduleNamesOrGuids)
        {
            return EnableModules(m_options.Flags, level, null, true, moduleNamesOrGuids);
        }

        /// <summary>
        /// Permits capturing events to a trace session. This control applies to any components (CDF modules) that are listed in
        /// <paramref name="moduleNamesOrGuids"/>. Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken. If modules are specified with names that can't be mapped
        /// to component GUIDs based on how they were registered in the current system, they will be skipped.
        /// </summary>
        /// <param name="throwOnFailure">Whether or not an exception should be thrown if a module is specified erroneously
        /// or doesn't include ".dll".</param>
        /// <param name="moduleNamesOrGuids">The names or GUIDs of the CDF components to be enabled for logging.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(int level, bool throwOnFailure, params string[] moduleNamesOrGuids)
        {
            return EnableModules(m_options.Flags, level, null, throwOnFailure, moduleNamesOrGuids);
        }

        /// <summary>
        /// Permits capturing events to a trace session. This control applies to any components (CDF modules) that are listed in
        /// <paramref name="moduleNamesOrGuids"/>. Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken. If modules are specified with names that can't be mapped
        /// to component GUIDs based on how they were registered in the current system, they will be skipped.
        /// </summary>
        /// <param name="moduleNamesOrGuids">The names or GUIDs of the CDF components to be enabled for logging.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(int flags, int level, params string[] moduleNamesOrGuids)
        {
            return EnableModules(flags, level, null, true, moduleNamesOrGuids);
        }

        /// <summary>
        /// Permits capturing events to a trace session. This control applies to any components (CDF modules) that are listed in
        /// <paramref name="moduleNamesOrGuids"/>. Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken. If modules are specified with names that can't be mapped
        /// to component GUIDs based on how they were registered in the current system, the method throws an <see
        /// cref="ArgumentException"/>.
        /// </summary>
        /// <param name="throwOnFailure">Whether or not an exception should be thrown if a module is specified erroneously
        /// or doesn't include ".dll".</param>
        /// <param name="moduleNamesOrGuids">The names or GUIDs of the CDF components to be enabled for logging.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(int flags, int level, bool throwOnFailure, params string[] moduleNamesOrGuids)
        {
            return EnableModules(flags, level, null, throwOnFailure, moduleNamesOrGuids);
        }

        /// <summary>
        /// Permits capturing events to a trace session only for provider GUIDs that are registered on the computer's
        /// Windows registry key 'HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Obrotro\Tracing\Modules\&lt;<c>ModuleName</c>&gt;'.
        /// Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken.
        /// If modules are specified with names that can't be mapped to GUIDs or
        /// cannot otherwise be parsed as a GUID (such as '<c>3204a4b9-f851-4c23-a0b5-09dd939d5a35</c>' or '<c>{3204a4b9-f851-4c23-a0b5-09dd939d5a35}</c>'), 
        /// an exception will be thrown.
        /// </summary>
        /// <param name="moduleNamesOrGuids">The names of the CDF components to be enabled for logging, without the '.dll' extension.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(int flags, int level, Func<string, string> tryGetGuidByName, params string[] moduleNamesOrGuids)
        {
            return EnableModules(flags, level, tryGetGuidByName, true, moduleNamesOrGuids);
        }

        /// <summary>
        /// Permits capturing events to a trace session only for provider GUIDs that are registered on the computer's
        /// Windows registry key 'HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Obrotro\Tracing\Modules\&lt;<c>ModuleName</c>&gt;'.
        /// Existing tracing events for those components continue to have the flags value specified when
        /// the corresponding trace instances were taken.
        /// If modules are specified with names that can't be mapped to GUIDs or
        /// cannot otherwise be parsed as a GUID (such as '<c>3204a4b9-f851-4c23-a0b5-09dd939d5a35</c>' or '<c>{3204a4b9-f851-4c23-a0b5-09dd939d5a35}</c>'), 
        /// an exception will be thrown.
        /// </summary>
        /// <param name="throwOnFailure">Whether or not an exception should be thrown if a module is specified erroneously
        /// or doesn't include ".dll".</param>
        /// <param name="moduleNamesOrGuids">The names of the CDF components to be enabled for logging, without the '.dll' extension.</param>
        /// <returns>The number of components successfully enabled.</returns>
        public int EnableModules(int flags, int level, Func<string, string> tryGetGuidByName, bool throwOnFailure, params string[] moduleNamesOrGuids)
        {
            // Each name or GUID is resolved and enabled independently. With throwOnFailure false,
            // failures are skipped and only successes are counted.
            if (moduleNamesOrGuids == null)
            {
                throw new ArgumentNullException(nameof(moduleNamesOrGuids));
            }

            int successCount = 0;

            for (int i = 0; i < moduleNamesOrGuids.Length; i++)
            {
                // Text that parses as a GUID is used directly. Names go to tryGetGuidByName or,
                // when that is null, to the registry.
                if (!TryGetModuleGuid(moduleNamesOrGuids[i], out var guid, tryGetGuidByName))
                {
                    if (throwOnFailure)
                    {
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "\"{0}\" is not a CDF module's name or Guid", moduleNamesOrGuids[i]), nameof(moduleNamesOrGuids));
                    }

                    // An unresolved name still gets a GUID derived from the name, so an enable
                    // call is made for it.
                    guid = Rfc4122.GenerateGuidFromName(moduleNamesOrGuids[i]);
                }

                try
                {
                    // Legacy EnableTrace: 1 enables the provider, and flags and level are passed
                    // as given.
                    uint status = NativeMethods.EnableTrace(1, (uint)flags, (uint)level, in guid, m_sessionHandle);
                    if (status == 0)
                    {
                        ++successCount;
                    }
                    else
                    {
                        if (throwOnFailure)
                        {
                            throw new Win32Exception(unchecked((int)status));
                        }

                        // Marks the failed entry in the caller's array with a leading backslash,
                        // so the array is changed in place.
                        moduleNamesOrGuids[i] = '\\' + moduleNamesOrGuids[i];
                    }
                }
                catch (Win32Exception) when (throwOnFailure)
                {
                    throw;
                }
                catch
                {
                }
            }

            return successCount;
        }

        /// <summary>
        /// Permits capturing events to a trace session. This control applies to only the indicated component. Existing tracing events for
        /// that component continue to have the flags value specified when the corresponding trace instances were taken.
        /// </summary>
        /// <returns>
        /// Returns zero on success, or alternatively if <paramref name="throwOnFailure"/> is false, returns the Win32 error code indicating failure.
        /// </returns>
        public int EnableModule(int flags, int level, Guid guid, bool throwOnFailure = false)
        {
            uint status = NativeMethods.EnableTrace(1, (uint)flags, (uint)level, in guid, m_sessionHandle);

            if (status != 0 && throwOnFailure)
            {
                throw new Win32Exception(unchecked((int)status));
            }

            return unchecked((int)status);
        }

        /// <summary>
        /// Disables events for the specified CDF components' names or GUIDs.
        /// </summary>
        /// <param name="moduleNamesOrGuids">The names or GUIDs of the CDF components to be disabled for logging.</param>
        public void DisableModules(params string[] moduleNamesOrGuids)
        {
            if (moduleNamesOrGuids == null)
            {
                throw new ArgumentNullException(nameof(moduleNamesOrGuids));
            }

            // Stops at the first failure; modules handled before it stay disabled.
            foreach (var moduleNameOrGuid in moduleNamesOrGuids)
            {
                if (!TryGetModuleGuid(moduleNameOrGuid, out var guid))
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "\"{0}\" is not a CDF module's name or Guid", moduleNameOrGuid), nameof(moduleNamesOrGuids));
                }

                // Passing 0, 0, 0 disables the provider for this session.
                uint status = NativeMethods.EnableTrace(0, 0, 0, in guid, m_sessionHandle);
                if (status != 0)
                {
                    throw new Win32Exception(unchecked((int)status));
                }
            }
        }

        /// <summary>
        /// Disables events for the specified CDF component's GUID. Returns the Win32 error code, which should be 0 (for success).
        /// </summary>
        /// <returns>
        /// Returns zero on success, or alternatively if <paramref name="throwOnFailure"/> is false, returns the Win32 error code indicating failure.
        /// </returns>
        public int DisableModule(Guid guid, bool throwOnFailure = false)
        {
            uint status = NativeMethods.EnableTrace(0, 0, 0, in guid, m_sessionHandle);

            if (status != 0 && throwOnFailure)
            {
                throw new Win32Exception(unchecked((int)status));
            }

            return unchecked((int)status);
        }

        private static bool TryGetModuleGuid(string nameOrGuidString, out Guid result, Func<string, string> tryGetGuidByName = null)
        {
            // Trimmed first, so surrounding spaces affect neither GUID parsing nor the lookup.
            nameOrGuidString = nameOrGuidString.Trim();

            if (Guid.TryParse(nameOrGuidString, out result))
            {
                return true;
            }

            if (tryGetGuidByName == null)
            {
                tryGetGuidByName = name => TryGetTraceModuleGuidFromRegistry(nameOrGuidString);
            }

            var guidString = tryGetGuidByName(nameOrGuidString);

            if (guidString != null)
            {
                // A looked-up value that is not a valid GUID counts as failure.
                return Guid.TryParse(guidString, out result);
            }

            result = default;
            return false;
        }

        /// <summary>
        /// If the specified module folder name is found to be registered in the computer's Windows registry key 'HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Obrotro\Tracing\Modules\&lt;<c><paramref name="moduleName"/></c>&gt;'), the associated GUID is returned as a registry-formatted GUID.
        /// If not registered, null is returned.
        /// </summary>
        /// <remarks>
        /// The names of the tracing modules in that registry key are expected to be the same as tracing modules' respective
        /// folder names (and equalling their file name when suffixed with ".dll"), at least on case-insensitive file systems.
        /// </remarks>
        public static string TryGetTraceModuleGuidFromRegistry(string moduleName)
        {
            if (!Os.IsWindows)
            {
                throw new PlatformNotSupportedException("Windows only.");
            }

            string moduleRegistrySubkeyPath = Path.Combine(@"SYSTEM\CurrentControlSet\Control\Obrotro\Tracing\Modules", moduleName);

            try
            {
                using var moduleRegistrySubkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(moduleRegistrySubkeyPath, RegistryKeyPermissionCheck.ReadSubTree);
                
                if (moduleRegistrySubkey == null)
                {
                    // The module isn't registered.
                    return null;
                }

                // Only a non-empty string value counts; values of other types read as null.
                string moduleGuidRegistryString = moduleRegistrySubkey.GetValue("GUID", null) as string;
                if (string.IsNullOrEmpty(moduleGuidRegistryString))
                {
                    return null;
                }

                return moduleGuidRegistryString;
            }
            catch (Exception exception)
            {
                // Any error is logged and reported as not registered.
                TraceModules.System.TraceWarning(nameof(TryGetTraceModuleGuidFromRegistry), "Failed trying to open trace module registry sub-key '{0}' with read access. Error: {1}", moduleRegistrySubkeyPath, exception);
            }

            return null;
        }

        /// <summary>
        /// Gets all trace modules discovered in the Windows registry, plus their Guid strings. The same source is used as the trace log parser will consult.
        /// </summary>
        /// <remarks>
        /// "Discovered in the Windows registry" means that they are registered in the computer's Windows registry key 'HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Obrotro\Tracing\Modules\&lt;<c>ModuleName</c>&gt;'.
        /// </remarks>
        /// <returns>A mapping object from all registered trace module names, without .dll extension, CI version hash and containing folder, to their corresponding registry-formatted GUID string.</returns>
        public static IDictionary<string, string> GetAllTraceModulesFromRegistry()
        {
            if (!Os.IsWindows)
            {
                throw new PlatformNotSupportedException("Windows only.");
            }

            // Keys are ordinal, so lookups must match the registry's spelling exactly, even though
            // registry names are case-insensitive.
            var result = new Dictionary<string, string>(StringComparer.Ordinal);

            const string RegistryKey = @"SYSTEM\CurrentControlSet\Control\Obrotro\Tracing\Modules";
            using (var modulesRegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegistryKey, RegistryKeyPermissionCheck.ReadSubTree))
            {
                if (modulesRegistry == null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Cannot open: '{0}'", RegistryKey));
                }

                // Unlike the single-module lookup, one unreadable subkey or missing GUID fails the
                // whole call.
                foreach (var subkeyName in modulesRegistry.GetSubKeyNames())
                {
                    using (var subkey = modulesRegistry.OpenSubKey(subkeyName, RegistryKeyPermissionCheck.ReadSubTree))
                    {
                        if (subkey == null)
                        {
                            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Cannot open: '{0}\\{1}'", RegistryKey, subkeyName));
                        }

                        string moduleGuidRegistryString = subkey.GetValue("GUID", null) as string;
                        if (string.IsNullOrEmpty(moduleGuidRegistryString))
                        {
                            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Missing or invalid guid in: '{0}\\{1}'", RegistryKey, subkeyName));
                        }

                        result[subkeyName] = moduleGuidRegistryString;
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// If the capture session was originally created by the current thread or process, thus supporting real-time tracing,
        /// then flushes all the currently in-memory buffered events to the output file and dispatches them to the current session's event
        /// handlers. Otherwise this method has no effect.
        /// </summary>
        public unsafe void Flush()
        {
            // Reset runs before each ControlTrace that reuses this wrapper's buffer, as in
            // GetStats and SetFlushInterval.
            m_eventTracePropertiesWrapper.Reset();
            uint status = NativeMethods.ControlTrace(m_sessionHandle, null, m_eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_FLUSH);

            if (status != 0)
            {
                throw new Win32Exception(unchecked((int)status));
            }
        }

        /// <summary>
        /// Stops the capture session if the capture session was originally created by the current thread or process, thus supporting stopping.
        /// This also flushes all the currently in-memory buffered events to the output file and dispatches them to the current session's event handlers.
        /// </summary>
        public unsafe void Stop(bool flush = true)
        {
            // Order: flush, stop the session, close the consumer handle, wait for ProcessTrace,
            // then free the properties and the handler. Each step logs its own failure and
            // continues; only the stop status is thrown, after all cleanup.
            uint status = 0;

            if (m_eventTracePropertiesWrapper != null)
            {
                if (flush)
                {
                    try
                    {
                        Flush();

                        // A fixed 100 ms pause after flushing.
                        Thread.Sleep(100); // Give the flushed buffers time to be written out.
                    }
                    catch (Exception ex)
                    {
                        TraceModules.System.TraceError(ex.ToString());
                    }
                }

                // 0 means no session was started, as with ParseEtlFile's reader.
                if (m_sessionHandle != 0L)
                {
                    try
                    {
                        status = NativeMethods.ControlTrace(m_sessionHandle, null, m_eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_STOP);
                    }
                    catch (Exception ex)
                    {
                        TraceModules.System.TraceError(ex.ToString());
                    }
                }
            }

            if (m_openTraceHandle != null)
            {
                try
                {
                    m_openTraceHandle.Dispose();
                }
                catch (Exception ex)
                {
                    TraceModules.System.TraceError(ex.ToString());
                }

                m_openTraceHandle = null;
            }

            try
            {
                if (m_processTraceThread != null)
                {
                    // Joined only after the handle is closed, so that ProcessTrace can return and
                    // the join can finish.
                    m_processTraceThread.Join();
                    m_processTraceThread = null;
                }
            }
            catch (Exception ex)
            {
                TraceModules.System.TraceError(ex.ToString());
            }

            if (m_eventTracePropertiesWrapper != null)
            {
                try
                {
                    m_eventTracePropertiesWrapper.Dispose();
                }
                catch (Exception ex)
                {
                    TraceModules.System.TraceError(ex.ToString());
                }

                // A null wrapper is what IsDisposed reports, and it makes a second Stop skip the
                // session steps.
                m_eventTracePropertiesWrapper = null;
            }

            if (m_options != null)
            {
                // Dispose the record handler *after* disposing m_openTraceHandle, because the consumer session may still be using m_traceRecordHandler
                // until it is disposed.
                if (m_options.DisposeTraceRecordHandler)
                {
                    var disposable = m_traceRecordHandler as IDisposable;
                    if (disposable != null)
                    {
                        try
                        {
                            disposable.Dispose();
                        }
                        catch (Exception ex)
                        {
                            TraceModules.System.TraceError(ex.ToString());
                        }
                    }

                    m_traceRecordHandler = null;
                }

                // Release the lock on this object so it can be re-used.
                m_options.m_isReadOnly = false;
            }

            switch (status)
            {
                case 0:
                // The session was already gone, which is accepted as stopped.
                case NativeMethods.ERROR_WMI_INSTANCE_NOT_FOUND:
                    break;

                default:
                    throw new Win32Exception(unchecked((int)status));
            }
        }

        /// <summary>
        /// Gets runtime statistics for the current collection session. This method exchanges with the collection session for receipt of the
        /// requested information, so it may take a noticeable amount of time.
        /// </summary>
        /// <exception cref="System.ComponentModel.Win32Exception">If Win32 API calls failed.</exception>
        /// <returns>A <see cref="CdfCaptureStats"/> containing the updated result of getting the collection state from the system.</returns>
        public unsafe CdfCaptureStats GetStats()
        {
            m_eventTracePropertiesWrapper.Reset();

            uint status = NativeMethods.ControlTrace(m_sessionHandle, null, m_eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_QUERY);

            if (status != 0)
            {
                throw new Win32Exception(unchecked((int)status));
            }

            // m_stats was built over this wrapper's properties in InternalStart, and the query
            // above rewrote that buffer.
            return m_stats;
        }

        /// <summary>
        /// Updates the maximum flush interval between buffer autoflushes for this session. This lets the client update the flush interval on
        /// the fly if it has more stringent latency requirements (e.g. a test harness running a test and then wanting to gather all the
        /// tracing data immediately before uploading it to a central location for analysis). This level of control doesn't even appear to be
        /// able to be required with the stock 'logman' tool. Specify a value at least one second greater than current time to allow for
        /// enough time for the trace consumer to receive the event(s), otherwise an error will be returned.
        /// </summary>
        public unsafe void SetFlushInterval(int flushInterval)
        {
            if (flushInterval < 1)
            {
                throw new ArgumentException("flushInterval must be at least 1 (second).", nameof(flushInterval));
            }

            // Query first, so the update sends the session's current settings with only FlushTimer
            // changed.
            m_eventTracePropertiesWrapper.Reset();

            // Get the value first
            uint status = NativeMethods.ControlTrace(m_sessionHandle, null, m_eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_QUERY);

            if (status != 0)
            {
                throw new Win32Exception(unchecked((int)status));
            }

            unsafe
            {
                // FlushTimer is in seconds; 1 is the smallest value accepted above.
                m_eventTracePropertiesWrapper.Properties->FlushTimer = (uint)flushInterval;
            }

            // Update the value
            status = NativeMethods.ControlTrace(m_sessionHandle, null, m_eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_UPDATE);

            if (status != 0)
            {
                throw new Win32Exception(unchecked((int)status));
            }
        }

        /// <summary>
        /// Updates the maximum flush interval between buffer autoflushes for this session. This lets the client update the flush interval on
        /// the fly if it has more stringent latency requirements (e.g. a test harness running a test and then wanting to gather all the
        /// tracing data immediately before uploading it to a central location for analysis). This level of control doesn't even appear to be
        /// able to be required with the stock 'logman' tool. Specify a value at least one second greater than current time to allow for
        /// enough time for the trace consumer to receive the event(s), otherwise an error will be returned.
        /// </summary>
        public static void SetFlushInterval(string sessionName, int flushInterval)
        {
            if (sessionName == null)
            {
                throw new ArgumentNullException(nameof(sessionName));
            }

            if (flushInterval < 1)
            {
                throw new ArgumentException("flushInterval must be at least 1 (second).", nameof(flushInterval));
            }

            unsafe
            {
                // Handle 0 with the session name addresses the session by name.
                using (var eventTracePropertiesWrapper = new EventTracePropertiesWrapper())
                {
                    // Get the value first
                    uint status = NativeMethods.ControlTrace(0, sessionName, eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_QUERY);

                    if (status != 0)
                    {
                        throw new Win32Exception(unchecked((int)status));
                    }

                    unsafe
                    {
                        eventTracePropertiesWrapper.Properties->FlushTimer = (uint)flushInterval;
                    }

                    // Update the value
                    status = NativeMethods.ControlTrace(0, sessionName, eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_UPDATE);

                    if (status != 0)
                    {
                        throw new Win32Exception(unchecked((int)status));
                    }
                }
            }
        }

        public static void Flush(string sessionName)
        {
            if (sessionName == null)
            {
                throw new ArgumentNullException(nameof(sessionName));
            }

            unsafe
            {
                using (var eventTracePropertiesWrapper = new EventTracePropertiesWrapper())
                {
                    uint status = NativeMethods.ControlTrace(0, sessionName, eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_FLUSH);

                    if (status != 0)
                    {
                        throw new Win32Exception(unchecked((int)status));
                    }
                }
            }
        }

        public static void Stop(string sessionName)
        {
            if (sessionName == null)
            {
                throw new ArgumentNullException(nameof(sessionName));
            }

            unsafe
            {
                using (var eventTracePropertiesWrapper = new EventTracePropertiesWrapper())
                {
                    uint status = NativeMethods.ControlTrace(0, sessionName, eventTracePropertiesWrapper.Properties, EVENT_TRACE_CONTROL.EVENT_TRACE_CONTROL_STOP);

                    if (status != 0)
                    {
                        throw new Win32Exception(unchecked((int)status));
                    }
                }
            }
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="CdfCapture"/>.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the current <see cref="CdfCapture"/>.</returns>
        public override string ToString()
        {
            // {{{2}}} writes the GUID between literal braces.
            return string.Format(CultureInfo.InvariantCulture, "[Session=\"{0}\", LogFileName=\"{1}\", Guid={{{2}}}]", m_sessionName, m_logFileName, m_guid);
        }
        #endregion

        #region Helpers
        internal static string GetDefaultSessionName()
        {
            string friendlyName = AppDomain.CurrentDomain.FriendlyName;

            if (friendlyName.EndsWith(".vshost.exe", StringComparison.OrdinalIgnoreCase))
            {
                // Example: "Tool.vshost.exe" minus 11 characters is "Tool", and "Tool.exe" minus 4
                // is also "Tool". Other names are used unchanged.
                friendlyName = friendlyName.Substring(0, friendlyName.Length - 11);
            }
            else if (friendlyName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                friendlyName = friendlyName.Substring(0, friendlyName.Length - 4);
            }

            return friendlyName;
        }

        /// <summary>
        /// Dedicated thread in which to process trace callback events.
        /// </summary>
        private void ProcessTraceThread()
        {
            try
            {
                // Reset on each run, so the count covers only this trace.
                m_traceNumber = 0;

                // ProcessTrace takes an array of handles; only this one is passed.
                ulong[] rawOpenTraceHandle = [(ulong)m_openTraceHandle.DangerousGetHandle()];
                // Null start and end times mean no time window.
                uint status = NativeMethods.ProcessTrace(rawOpenTraceHandle, unchecked((uint)rawOpenTraceHandle.Length), IntPtr.Zero, IntPtr.Zero);

                if (status != 0)
                {
                    throw new Win32Exception(unchecked((int)status));
                }
            }
            catch (Exception ex)
            {
                // Errors end the thread after logging and never reach Start or ParseEtlFile.
                TraceModules.System.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Receives each event delivered by ETW and forwards CDF message events to the trace record handler.
        /// </summary>
        /// <seealso cref="NativeMethods.EventTraceEventCallback"/>
        private unsafe void EventCallback([In] NativeMethods.EVENT_RECORD* pEventRecord)
        {
            // Only events from MessageGuid become records; events from other providers do not
            // advance m_traceNumber.
            if (pEventRecord->EventHeader.ProviderId != MessageGuid)
            {
                return;
            }

            // m_traceNumber is incremented here, before the payload is checked. A record dropped
            // by the length checks below still uses up a number, and ParseEtlFile's count includes
            // it. FromFileTime gives local time.
            var record = new CdfTraceRecord
            {
                m_traceNumber = ++m_traceNumber,
                m_processId = pEventRecord->EventHeader.ProcessId,
                m_threadId = pEventRecord->EventHeader.ThreadId,
                m_time = DateTime.FromFileTime(pEventRecord->EventHeader.TimeStamp),
                m_cpu = pEventRecord->BufferContext.ProcessorNumber
            };

            // Extract CDF message user data
            byte* cur = (byte*)pEventRecord->UserData;
            // Payload layout read below: a 2-byte session id, a NUL-terminated UTF-16 module name,
            // a 4-byte class, a 4-byte level, a NUL-terminated UTF-16 message, then optional
            // comment metadata. end bounds every read.
            byte* end = cur + pEventRecord->UserDataLength;

            // Fewer than 2 bytes cannot hold the session id, so the event is dropped without
            // reaching the handler.
            if (end - cur < 2)
            {
                return;
            }

            record.m_sessionId = *(short*)cur;
            cur += 2;

            record.m_moduleName = ReadUserDataString(cur, end);
            // Advance past the characters and the terminator: module "ab" takes (2 + 1) * 2 = 6
            // bytes. If the name ran to the end with no terminator, cur passes end by 2 bytes and
            // the check below sees a negative size.
            cur += (record.m_moduleName.Length + 1) * 2;

            // Class and level need 4 bytes each; shorter payloads are dropped here.
            if (end - cur < 8)
            {
                return;
            }

            record.m_class = *(CdfClass*)cur;
            cur += 4;

            record.m_level = *(int*)cur;
            cur += 4;

            record.m_message = ReadUserDataString(cur, end);
            int charBytes = (record.m_message.Length + 1) * 2;

            // Are there more fields?
            int remainingLength = pEventRecord->UserDataLength - (int)(cur - (byte*)pEventRecord->UserData);
            // remainingLength is measured from the start of the message, so metadata exists only
            // when bytes follow the message and its terminator. Example: 30 bytes remain and
            // message "hi" takes 6, leaving 24 bytes.
            if (remainingLength > charBytes)
            {
                cur += charBytes;

                var parser = new CommentMetadataParser();
                // The length passed excludes the trailing NUL: 24 bytes are 12 chars, passed as
                // 11.
                parser.Parse((char*)cur, (remainingLength - charBytes) / 2 - 1);

                record.m_method = parser.Method;
                record.m_file = parser.File;
                // Convert.ToInt32 returns 0 for a null Line.
                record.m_line = Convert.ToInt32(parser.Line, CultureInfo.InvariantCulture);
                record.m_comment = parser.Comment;
            }

            // Runs on the ProcessTrace thread, once per accepted event, in delivery order.
            m_traceRecordHandler.OnHandleRecord(record);
        }

        private static unsafe string ReadUserDataString(byte* cur, byte* end)
        {
            char* chars = (char*)cur;
            // An odd trailing byte is ignored: 7 bytes give 3 chars.
            long maxChars = (end - cur) / 2;
            int length = 0;
            // Stops at a NUL or at end, whichever comes first, so an unterminated string never
            // reads beyond the payload.
            while (length < maxChars && chars[length] != '\0')
            {
                length++;
            }

            return new string(chars, 0, length);
        }

        /// <summary>
        /// Reads one CSV row into row and returns the index of its last field, which is the number
        /// of unquoted commas. "a,b,c" fills row[0..2] and returns 2. It returns -1 only when the
        /// reader had no characters left. A row with more fields than row holds returns a value of
        /// at least row.Length.
        /// </summary>
        public static int ParseCsvLine(TextReader reader, string[] row, StringBuilder sb)
        {
            bool inQuotes = false;
            bool previousDoubleQuote = false;
            int row_count = 0;
            // sb is supplied by the caller and reused for every row.
            sb.Length = 0;

            int charData;
            bool anythingInFile = false;
            try
            {
                while ((charData = reader.Read()) != -1)
                {
                    anythingInFile = true;
                    char c = (char)charData;

                    // A quote inside a quoted field that is followed by anything but another quote
                    // closed the field. Quoted x""y gives x"y, while "x"y gives xy.
                    if (inQuotes && previousDoubleQuote && c != '\"')
                    {
                        inQuotes = false;
                        previousDoubleQuote = false;
                    }

                    // CR, LF, CRLF and LFCR each end a row when outside quotes. Inside quotes the
                    // pair is kept as one Environment.NewLine.
                    if (c == '\r')
                    {
                        // if we are reading wierd csv that contains new lines inside fields for some reason
                        if (reader.Peek() == '\n')
                        {
                            reader.Read();
                        }
                        if (inQuotes == false)
                        {
                            break;
                        }
                        sb.Append(Environment.NewLine);
                    }
                    else if (c == '\n')
                    {
                        // treat line feed exactly the same as carriage return
                        if (reader.Peek() == '\r')
                        {
                            reader.Read();
                        }
                        if (inQuotes == false)
                        {
                            break;
                        }
                        sb.Append(Environment.NewLine);
                    }
                    else if (c == '"')
                    {
                        if (inQuotes)
                        {
                            if (previousDoubleQuote)
                            {
                                sb.Append(c);
                                previousDoubleQuote = false;
                            }
                            else
                            {
                                previousDoubleQuote = true;
                            }

                        }
                        else
                        {
                            inQuotes = true;
                        }
                    }
                    else if (c == ',')
                    {
                        if (inQuotes)
                        {
                            sb.Append(c);
                        }
                        else // comma is a delimiter
                        {
                            row[row_count++] = sb.ToString();
                            sb.Length = 0;
                        }
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }

                // Nothing read means end of input. An empty line instead returns 0 with row[0]
                // empty, which ParseCsvStream treats as a short line.
                if (!anythingInFile)
                {
                    row[row_count] = "";
                    return -1;
                }

                // The last field has no trailing comma, so it is stored here.
                row[row_count] = sb.ToString();
            }
            catch (IndexOutOfRangeException) when (row.Length <= row_count)
            {
                // Too many columns: should never happen with the CDF database format if the parser logic is correct
            }

            // After the catch, row_count is at least row.Length, which is above every column count
            // ParseCsvStream accepts.
            return row_count;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Gets whether or not this capture session object has been disposed.
        /// </summary>
        public bool IsDisposed
        {
            // True once Stop has run; Dispose makes it true only when it calls Stop.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_eventTracePropertiesWrapper == null;
        }

        /// <summary>
        /// Calls <see cref="Dispose(bool)"/> with a true argument, and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Dispose(disposing: true);
            }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Destructor that calls <see cref="Dispose(bool)"/> with a false argument. This destructor runs when the object becomes elligible for collection and hasn't been collected yet.
        /// </summary>
        ~CdfCapture()
        {
            // Finalization does nothing, so a capture collected without Dispose or Stop leaves its
            // ETW session running.
            Dispose(disposing: false);
        }

        /// <summary>
        /// End the trace if the object is disposed earlier than expected and the session hasn't been manually ended.
        /// Use the <see cref="StopOnDispose"/> property to have more control over how this method behaves.</summary>
        /// <param name="disposing">True when called from <see cref="Dispose()"/>; false when called from the finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Stops only when StopOnDispose is true; null and false both leave the session
            // running. Failures are logged, not thrown.
            if (disposing && m_stopOnDispose != null && (bool)m_stopOnDispose)
            {
                try
                {
                    Stop(flush: true);
                }
                catch (Exception ex)
                {
                    TraceModules.System.TraceError(ex.ToString());
                }
            }
        }
        #endregion
    }
}
