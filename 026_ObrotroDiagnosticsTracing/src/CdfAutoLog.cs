#region Using statements

using Obrotro.Diagnostics.Tracing.TraceModules;
using System;
using System.Globalization;
using System.IO;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

#endregion

namespace Obrotro.Diagnostics.Tracing
{

    /// <summary>
    /// Provides functionality for automatically configuring, starting, and managing ETW capture sessions with optional
    /// trace module filtering and log file redirection.
    /// </summary>
    /// <remarks>CdfAutoLog is typically used to simplify the process of enabling ETW logging for diagnostics or troubleshooting
    /// scenarios. When instantiated with the static Start method, it configures and manages a capture session according
    /// to the provided options or application settings. If no session exists, a new one is started; if one already exists,
    /// its behavior depends on the overrideSession parameter. CdfAutoLog implements IDisposable to ensure proper cleanup
    /// of capture resources. This class is not thread-safe.</remarks>
    public sealed class CdfAutoLog : IDisposable
    {

        public const bool DefaultValidateTraceModules = true;
        public const bool DefaultOverrideSession = true;

        private CdfCapture                                  m_capture;

        public CdfCapture                                   Capture
        {
            get { return m_capture;  }
        }

        /// <summary>
        /// Starts a new ETW capture session using the specified trace providers, session name, trace modules, and
        /// optional capture settings.
        /// </summary>
        /// <remarks>If captureOptions is null, configuration values are read from application settings
        /// prefixed with 'CdfAutoLog.'. If no modules are specified, modules are determined by application settings or
        /// from the provided trace providers. The returned CdfAutoLog instance must be disposed to ensure proper cleanup
        /// of the capture session.</remarks>
        /// <param name="traceProviders">An optional collection of trace providers to enable for capture. May be null to use application settings or
        /// default provider selection.</param>
        /// <param name="sessionName">The name to assign to the capture session. If null, a default session name is generated.</param>
        /// <param name="traceModules">An optional array of trace module names to enable for capture. If null, modules are determined by application
        /// settings or the provided trace providers.</param>
        /// <param name="validateTraceModules">Specifies whether to validate that all requested trace modules are available before starting the capture.
        /// If null, validation behavior is determined by application settings.</param>
        /// <param name="overrideSession">Indicates whether to override an existing session with the same name. If null, behavior is determined by
        /// application settings.</param>
        /// <param name="captureOptions">The options to configure the capture session, such as file mode, buffer size, and log file location. If null,
        /// options are created from application settings.</param>
        /// <returns>A CdfAutoLog instance representing the started capture session. Dispose this instance to stop the capture and
        /// release resources.</returns>
        /// <exception cref="ArgumentException">Thrown if PrivateInProc is enabled but no trace providers are specified, or if no trace modules are provided for
        /// capture.</exception>
        public static CdfAutoLog
        Start(
                 IEnumerable<ITraceProvider>    traceProviders      = null
                ,string                         sessionName         = null
                ,string[]                       traceModules        = null
                ,bool?                          validateTraceModules= null
                ,bool?                          overrideSession     = null
                ,CdfCaptureOptions              captureOptions      = null
                ,ICdfCaptureTraceRecordHandler  traceRecordHandler  = null
                ,ReviewCaptureOptions           reviewCaptureOptions= null
                ,string                         outputToTraceModuleName
                                                                    = null
        )
        {
            // The instance is created before starting so that a failure part-way through
            // InternalStart can still be cleaned up by Dispose below.
            var autoLog = new CdfAutoLog();
            try
            {
                autoLog.InternalStart(traceProviders, sessionName, traceModules, validateTraceModules, overrideSession, captureOptions, traceRecordHandler, reviewCaptureOptions, outputToTraceModuleName);
                // The pause is a fixed 100 ms; the capture is returned only after it, so early
                // trace records are less likely to be missed.
                Thread.Sleep(100); // give service CDF capture thread time to get started
            }
            catch
            {
                // Any session or capture already started is stopped before the exception is
                // rethrown, so a failed Start never leaves a running session behind.
                autoLog.Dispose();
                throw;
            }
            return autoLog;
        }

        private CdfAutoLog()
        {
        }

        private void
        InternalStart(
             IEnumerable<ITraceProvider>        traceProviders          = null
            ,string                             sessionName             = null
            ,string[]                           traceModules            = null
            ,bool?                              validateTraceModules    = null
            ,bool?                              overrideSession         = null
            ,CdfCaptureOptions                  captureOptions          = null
            ,ICdfCaptureTraceRecordHandler      traceRecordHandler      = null
            ,ReviewCaptureOptions               reviewCaptureOptions    = null
            ,string                             outputToTraceModuleName = null
        )
        {
            // A null name falls back to CdfCapture.GetDefaultSessionName, so the existing-session
            // check and the default ".etl" file name below both use that default.
            if (sessionName == null)
            {
                sessionName = CdfCapture.GetDefaultSessionName();
            }

            var hasTraceProviders = false;
            if (traceProviders != null)                                     // typical of non-dynamic applications
            {
                using IEnumerator<ITraceProvider> e = traceProviders.GetEnumerator();
                // Only the first element is read, to learn whether the sequence is empty without
                // walking it all; a lazy sequence is enumerated again later.
                hasTraceProviders = e.MoveNext();
            }
            else
            {
                // From here on traceProviders is never null, so the loops that build the module
                // list and the dictionary need no null checks.
                traceProviders = Array.Empty<ITraceProvider>();             // helps simplify some of the code below
            }

            if (captureOptions == null)
            {
                // When the setting is missing it counts as enabled; an unparsable value makes
                // TryParse yield false, which disables the capture.
                bool.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.Enabled"] ?? System.Boolean.TrueString, out bool booleanValue);
                // When this is false, captureOptions stays null, every later block is skipped and
                // no capture is started.
                if (booleanValue)
                {
                    captureOptions = new CdfCaptureOptions
                    {
                         LogFileName        = ConfigurationManager.AppSettings["CdfAutoLog.Etl.LogFileName"]
                    };
                    var settingValue = ConfigurationManager.AppSettings["CdfAutoLog.KnownViewerSessionNames"];
                    if (string.IsNullOrEmpty(settingValue) == false)
                    {
                        captureOptions.KnownViewerSessionNames = settingValue;
                    }
                    try
                    {
                        // A missing or unknown FileMode value makes Enum.Parse throw, and the
                        // catch then uses CircularLog.
                        captureOptions.FileMode     = (CdfCaptureFileMode)Enum.Parse(typeof(CdfCaptureFileMode), ConfigurationManager.AppSettings["CdfAutoLog.Etl.FileMode"], ignoreCase: true);
                    }
                    catch
                    {
                        captureOptions.FileMode     = CdfCaptureFileMode.CircularLog;
                    }
                    // Every setting read through TryParse below is handled the same way: missing
                    // uses the default shown after ??, but an unparsable value yields false or 0
                    // rather than that default.
                    bool.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.Etl.AppendToExistingFile"] ?? false.ToString(System.Globalization.CultureInfo.InvariantCulture), out booleanValue);
                    captureOptions.AppendToExistingFile
                                                = booleanValue;
                    int.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.Etl.MaximumFileSize"] ?? 200.ToString(System.Globalization.CultureInfo.InvariantCulture), out int intValue);
                    captureOptions.MaximumFileSize
                                                = intValue;
                    bool.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.Etl.PreAllocateFile"] ?? false.ToString(System.Globalization.CultureInfo.InvariantCulture), out booleanValue);
                    captureOptions.PreAllocateFile
                                                = booleanValue;
                    bool.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.Etl.DelayOpenFile"] ?? false.ToString(System.Globalization.CultureInfo.InvariantCulture), out booleanValue);
                    captureOptions.DelayOpenFile
                                                = booleanValue;
                    // Private in-proc is only available for in-proc modules. Not for cross-proc modules.
                    bool.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.PrivateInProc"] ?? hasTraceProviders.ToString(System.Globalization.CultureInfo.InvariantCulture), out booleanValue);
                    captureOptions.PrivateInProc
                                                = booleanValue;
                    try
                    {
                        // A missing or unknown ClockType value makes Enum.Parse throw, and the
                        // catch then uses HighResolution.
                        captureOptions.ClockType
                                                = (CdfCaptureClockType)Enum.Parse(typeof(CdfCaptureClockType), ConfigurationManager.AppSettings["CdfAutoLog.ClockType"], ignoreCase: true);
                    }
                    catch
                    {
                        captureOptions.ClockType= CdfCaptureClockType.HighResolution;
                    }
                    // The default for Flags is -1; no number is given for the default Level of
                    // 255.
                    int.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.Flags"] ?? (-1).ToString(System.Globalization.CultureInfo.InvariantCulture), out intValue);
                    captureOptions.Flags        = intValue;
                    int.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.Level"] ?? 255.ToString(System.Globalization.CultureInfo.InvariantCulture), out intValue);
                    captureOptions.Level        = intValue;
                    // BufferSize defaults to 256, with 512 minimum and 1024 maximum buffers; the
                    // units are those that CdfCapture expects.
                    int.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.BufferSize"] ?? 256.ToString(System.Globalization.CultureInfo.InvariantCulture), out intValue);
                    captureOptions.BufferSize   = intValue;
                    int.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.MinimumBuffers"] ?? 512.ToString(System.Globalization.CultureInfo.InvariantCulture), out intValue);
                    captureOptions.MinimumBuffers
                                                = intValue;
                    int.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.MaximumBuffers"] ?? 1024.ToString(System.Globalization.CultureInfo.InvariantCulture), out intValue);
                    captureOptions.MaximumBuffers
                                                = intValue;
                    // A FlushTimer of 0 is the default when the setting is missing.
                    int.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.FlushTimer"] ?? 0.ToString(System.Globalization.CultureInfo.InvariantCulture), out intValue);
                    captureOptions.FlushTimer   = intValue;
                }
            }

            if (captureOptions != null)
            {
                // PrivateInProc/ProxyInProc captures are limited to known trace modules so without trace providers we need to throw
                if (hasTraceProviders == false && captureOptions.PrivateInProc)
                {
                    // This check also applies to options passed in by the caller, not only to
                    // options built from settings.
                    throw new ArgumentException("PrivateInProc requires a list of trace modules.");
                }

                // If traceRecordHandler is specified, use it. This enables CdfLab TraceCapturePage and any other scenarios like it.
                if (traceRecordHandler != null)
                {
                    // An explicit handler set here is replaced if an output trace module name is
                    // given below.
                    captureOptions.TraceRecordHandler = traceRecordHandler;
                }
            }

            if (captureOptions != null)
            {
                if (outputToTraceModuleName == null)
                {
                    // The parameter takes priority; the setting is read only when no name was
                    // passed.
                    outputToTraceModuleName = ConfigurationManager.AppSettings["CdfAutoLog.OutputToTraceModuleName"];
                }
                if (outputToTraceModuleName != null)
                {
                    captureOptions.TraceRecordHandler
                                                = (ICdfCaptureTraceRecordHandler)new TraceModule(outputToTraceModuleName
                                                    ,settingGetter  : (context, key) =>
                                                                     {
                                                                        var value = TraceProviderFactory.SettingGetter(context, key);
                                                                        // Only a missing CdfAutoLog type setting is
                                                                        // defaulted to CsvProvider; every other key goes to
                                                                        // the standard setting getter unchanged.
                                                                        if (value == null && key == "TraceProvider.CdfAutoLog.Type")
                                                                        {
                                                                            return typeof(CsvProvider).FullName;
                                                                        }
                                                                        return value;
                                                                     })
                                                    .TraceProvider
                                                ;
                    // For a log file provider, the ETL file name is taken from the provider's base
                    // path, so that base path replaces any LogFileName read from settings.
                    if (captureOptions.TraceRecordHandler is LogFileProvider logFileProvider)
                    {
                        captureOptions.LogFileName
                                                = logFileProvider.BaseFilePathName;
                    }
                }
                // The default file name is the session name plus ".etl", for example
                // "MySession.etl", and is used only when no name has been set by then.
                captureOptions.LogFileName  = captureOptions.LogFileName
                                              ?? (
                                                        sessionName
                                                        + ".etl"
                                                    )
                                                    ;
            }

            if (overrideSession == null)
            {
                bool.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.OverrideSession"] ?? true.ToString(System.Globalization.CultureInfo.InvariantCulture), out bool booleanValue);
                overrideSession             = booleanValue;
            }
            string previousLogFileName      = null;
            // A session that already has this name is stopped and its file logged when overriding;
            // otherwise the existing session is kept and no new one is started.
            using (CdfCapture session = CdfCapture.TryGetSession(sessionName))
            {
                if (session != null)
                {
                    if (overrideSession == true)
                    {
                        previousLogFileName = session.LogFileName;
                        session.Stop(logDataToFile: true);
                    }
                    else
                    {
                        captureOptions      = null;
                    }
                }
            }
            if (string.IsNullOrEmpty(previousLogFileName) == false)
            {
                // The earlier file is kept only when a new capture will append to it; in every
                // other case, including no new capture, the delete is attempted and any failure is
                // ignored.
                if (captureOptions == null || captureOptions.AppendToExistingFile == false)
                {
                    try
                    {
                        File.Delete(previousLogFileName);
                    }
                    catch
                    {
                    }
                }
            }
            if (captureOptions != null && captureOptions.KnownViewerSessionNames != null)
            {
                // If any listed viewer session is already running, no capture is started, so this
                // process does not compete with that viewer.
                var knownSessionNames       = captureOptions.KnownViewerSessionNames.Split(new char[]{ ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (var i = knownSessionNames.Length - 1; i >= 0 ; i--)
                {
                    var knownSessionName    = knownSessionNames[i].Trim();
                    knownSessionNames[i]    = knownSessionName;
                    using (CdfCapture session = CdfCapture.TryGetSession(knownSessionName.Trim()))
                    {
                        if (session != null)
                        {
                            captureOptions  = null;
                            break;
                        }
                    }
                }
            }
            if (captureOptions != null)
            {
                if (traceModules == null)
                {
                    // Modules come from the parameter first, then from this setting, and only when
                    // the setting is absent from the providers' module names.
                    var tmpValue            = ConfigurationManager.AppSettings["CdfAutoLog.TraceModules"]; // returns null if app settings don't contain the key
                    if (hasTraceProviders && tmpValue == null)
                    {
                        var tmList          = new List<string>();
                        foreach (var traceProvider in traceProviders)
                        {
                            tmList.Add(traceProvider.ModuleName);
                        }
                        traceModules        = tmList.ToArray();
                    }
                    if (traceModules == null)
                    {
                        // The value "*All*", in any case, selects every trace module listed in the
                        // registry.
                        if (string.Equals(tmpValue,"*All*",StringComparison.OrdinalIgnoreCase))
                        {
                            traceModules    = CdfCapture.GetAllTraceModulesFromRegistry().Keys.ToList().ToArray();
                        }
                        else if (tmpValue != null)
                        {
                            traceModules    = tmpValue.Split(new char[]{ ',' }, StringSplitOptions.RemoveEmptyEntries);
                        }
                    }
                }
                if (validateTraceModules == null)
                {
                    bool.TryParse(ConfigurationManager.AppSettings["CdfAutoLog.ValidateTraceModules"] ?? true.ToString(System.Globalization.CultureInfo.InvariantCulture), out bool validateValue);
                    validateTraceModules    = validateValue;
                }
                if (reviewCaptureOptions != null)
                {
                    // The callback runs after all defaults are applied and may replace the
                    // options; its result is used for every later check.
                    captureOptions          = reviewCaptureOptions(captureOptions);
                }

                // An empty list is an error even when the options came from settings.
                if (traceModules == null || traceModules.Length == 0)
                {
                    throw new ArgumentException("No trace modules to capture.");
                }

                for (var i = traceModules.Length - 1; i >=0 ; i--)
                {
                    // Trimming lets comma lists with spaces match provider module names, since the
                    // dictionary lookup is case-sensitive.
                    traceModules[i]         = traceModules[i].Trim();
                }

                // Convert the list to a dictionary
                var tpDictionary            = new Dictionary<string, ITraceProvider>(
                                                StringComparer.Ordinal
                                              );
                foreach (var traceProvider in traceProviders)
                {
                    // For a duplicate module name the first provider wins.
                    if (tpDictionary.ContainsKey(traceProvider.ModuleName) == false)
                    {
                        tpDictionary.Add(traceProvider.ModuleName, traceProvider);
                    }
                }

                // The extra capacity of 2 leaves room for the System module added just below.
                var captureModules          = new List<string>(traceModules.Length + 2);

                // If the System trace module is a CDF provider, capture it as well
                if (typeof(CdfProvider).IsAssignableFrom(TraceModules.System.TraceProvider.GetType()))
                {
                    captureModules.Add(TraceModules.System.TraceProvider.ModuleName);
                }
                if (captureOptions.PrivateInProc) // private in-proc requires the modules to be in the app domain
                {
                    foreach (var module in traceModules)
                    {
                        // With validation off, a module missing from traceProviders is skipped
                        // without an error.
                        if (tpDictionary.TryGetValue(module, out ITraceProvider traceProvider) == false)
                        {
                            if (validateTraceModules == true)
                            {
                                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "TraceModule: \"{0}\" is missing from traceProviders", module));
                            }
                        }
                        // Only CDF providers can be captured in-process; other providers are left
                        // out without an error.
                        if (traceProvider != null && typeof(CdfProvider).IsAssignableFrom(traceProvider.GetType()))
                        {
                              captureModules.Add(module);
                              tpDictionary[module] = null;
                        }
                    }
                }
                else
                {
                    foreach (var module in traceModules)
                    {
                        captureModules.Add(module);
                    } 
                }

                m_capture                   = CdfCapture.Start(sessionName, captureOptions);

                // An empty list can happen only under PrivateInProc when no module is a CDF
                // provider; the session and its file are then removed.
                if (captureModules.Count > 0)
                {
                    var captureFewerModules = captureModules.ToArray();
                    using (TraceModules.System.TraceEntryExit(new TC(), "CdfAutoLog.InternalStart - Enabling {0} trace modules:", captureFewerModules.Length))
                    {
                        foreach (var module in captureFewerModules)
                        {
                            TraceModules.System.TraceInformation(module);
                        }
                    }
                    // The PrivateInProc option sets enablePrivate here.
                    m_capture.EnableModules(enablePrivate:captureOptions.PrivateInProc, moduleNames: captureFewerModules);
                }
                else
                {
                    var logFileName         = m_capture.LogFileName;
                    if (m_capture != null)
                    {
                        try
                        {
                            m_capture.Dispose();
                        }
                        catch
                        {
                        }
                        m_capture               = null;
                    }
                    try
                    {
                        File.Delete(logFileName);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Flushes buffered trace data to the log file provider, ensuring that all captured events are written.
        /// </summary>
        /// <remarks>If the capture is not active or no trace record handler is configured, this method
        /// has no effect. Flushing is typically done before reading or exporting the log file to guarantee that all
        /// trace data is available.</remarks>
        public void
        Flush
        ()
        {
            if (m_capture != null)
            {
                m_capture.Flush();
                // The fixed 100 ms pause lets records already flushed reach the handler before the
                // log file provider is flushed.
                Thread.Sleep(100); // give service CDF capture thread time to deliver the flushed records
                var captureTraceRecordHandler
                                            = m_capture.TraceRecordHandler;
                if (captureTraceRecordHandler != null)
                {
                    if (m_capture.TraceRecordHandler is LogFileProvider logFileProvider)
                    {
                        try
                        {
                            // While the log file provider flushes, the lock-taking wrapper stands
                            // in as the handler, so flushing and record handling do not run at
                            // once.
                            m_capture.TraceRecordHandler
                                            = new RecordHandlerWithLock(captureTraceRecordHandler);
                            lock (m_capture.TraceRecordHandler)
                            {
                                logFileProvider.Flush();
                            }
                        }
                        finally
                        {
                            // The original handler is put back even if the flush throws.
                            m_capture.TraceRecordHandler
                                            = captureTraceRecordHandler;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases all resources used by the current instance of the class.
        /// </summary>
        /// <remarks>Call this method when you are finished using the object to stop the capture session
        /// and flush any log file provider it was writing to. After calling Dispose, the object should not be used again.
        /// This method is typically used in scenarios where the class implements <see
        /// cref="System.IDisposable"/> to support deterministic resource cleanup.</remarks>
        public void
        Dispose
        ()
        {
            if (m_capture != null)
            {
                var captureTraceRecordHandler
                                            = m_capture.TraceRecordHandler;
                try
                {
                    // A failure to stop the capture is traced rather than thrown, so the log file
                    // provider is still flushed below.
                    m_capture.Dispose();
                }
                catch (Exception ex)
                {
                    TraceModules.System.TraceError(ex.ToString());
                }
                // Clearing the field makes a second Dispose do nothing.
                m_capture                   = null;
                if (captureTraceRecordHandler is LogFileProvider logFileProvider)
                {
                    logFileProvider.Flush();
                }
            }
        }

        /// <summary>
        /// Each record is handled under a lock on this wrapper.
        /// </summary>
        private sealed class RecordHandlerWithLock : ICdfCaptureTraceRecordHandler
        {
            private readonly ICdfCaptureTraceRecordHandler
                                                m_traceRecordHandler;

            public RecordHandlerWithLock
            (
                ICdfCaptureTraceRecordHandler traceRecordHandler
            )
            {
                m_traceRecordHandler= traceRecordHandler;
            }

            public void
            OnHandleRecord
            (
                ICdfTraceRecord
                        traceRecord
            )
            {
                lock (this)
                {
                    m_traceRecordHandler.OnHandleRecord(traceRecord);
                }
            }
        }
    }
}
