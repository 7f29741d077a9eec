/*
 * Registers a Windows event tracing provider under a module GUID, turns trace calls into raw
 * events, and keeps a registry entry for the module. Create looks up an existing instance or
 * builds a new one, and InitializeProvider installs the registry entry and then registers with
 * RegisterTraceGuids. Windows calls ControlCallbackImpl when a session enables or disables the
 * provider; the callback records the session handle, level and flag under SyncRoot, and those
 * values decide IsCapturing and the category filter. The Write family packs a message number, the
 * module name, the flag, the level, the message and an optional context into a stack TRACE_BUFFER
 * and hands it to TraceEvent. Dispose frees the native buffers and unregisters first, then lowers
 * the registry reference count and deletes keys that are left empty.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.ComponentModel;
using System.Security;
using Obrotro.Diagnostics.Tracing;
using System.Globalization;
using System.Configuration;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using static Obrotro.Diagnostics.Tracing.NativeMethods;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Provider and listener in one type: the base class routes listener writes through
    /// ListenerWrite, and callers can also write directly through the typed Trace* methods or the
    /// raw Write overloads.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public class CdfProvider : CtxTraceListener, ITraceProvider, ITraceProviderInfo, ITraceWriter
    {
        /// <summary>
        /// These explicit ITraceWriter members ignore time, threadId and cpu, because the event
        /// carries only flag, level, context and message. The flag and level pairs are the same
        /// ones TraceCategoryFromFlagLevel tests, for example Warning is flag 64 at level 2.
        /// </summary>
        void ITraceWriter.TraceVerbose(TC traceContext, string message, DateTime time, int threadId, int cpu) { Write(1024, 6, traceContext, message); }
        void ITraceWriter.TraceInformation(TC traceContext, string message, DateTime time, int threadId, int cpu) { Write(2, 5, traceContext, message); }
        void ITraceWriter.TraceWarning(TC traceContext, string message, DateTime time, int threadId, int cpu) { Write(64, 2, traceContext, message); }
        void ITraceWriter.TraceError(TC traceContext, string message, DateTime time, int threadId, int cpu) { Write(1, 1, traceContext, message); }
        void ITraceWriter.TraceEntryExit(TC traceContext, string message, DateTime time, int threadId, int cpu) { Write(8, 8, traceContext, message); }
        void ITraceWriter.TracePerformance(TC traceContext, string message, DateTime time, int threadId, int cpu) { Write(16, 7, traceContext, message); }

        /// <summary>
        /// The public Trace* overloads write without checking ShouldWrite, so callers that want
        /// filtering must test ShouldWrite or use WriteIf first. The format variants always format
        /// with the invariant culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string message) { Write(1024, 6, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string format, params object[] args) { Write(1024, 6, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string message) { Write(2, 5, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string format, params object[] args) { Write(2, 5, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string message) { Write(64, 2, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string format, params object[] args) { Write(64, 2, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string message) { Write(1, 1, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string format, params object[] args) { Write(1, 1, string.Format(CultureInfo.InvariantCulture, format, args)); }
        /// <summary>
        /// With no argument the compiler passes the calling member's name, so a bare
        /// TraceEntryExit() logs the caller's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit([global::System.Runtime.CompilerServices.CallerMemberName] string message = "") { Write(8, 8, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(string format, params object[] args) { Write(8, 8, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string message) { Write(16, 7, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string format, params object[] args) { Write(16, 7, string.Format(CultureInfo.InvariantCulture, format, args)); }

        /// <summary>
        /// These overloads mirror the ones above but go through the Write overload that adds
        /// traceContext's ToCdfMetadata string as an extra field.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string message) { Write(1024, 6, traceContext, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string format, params object[] args) { Write(1024, 6, traceContext, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string message) { Write(2, 5, traceContext, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string format, params object[] args) { Write(2, 5, traceContext, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string message) { Write(64, 2, traceContext, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string format, params object[] args) { Write(64, 2, traceContext, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string message) { Write(1, 1, traceContext, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string format, params object[] args) { Write(1, 1, traceContext, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, [global::System.Runtime.CompilerServices.CallerMemberName] string message = "") { Write(8, 8, traceContext, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, string format, params object[] args) { Write(8, 8, traceContext, string.Format(CultureInfo.InvariantCulture, format, args)); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string message) { Write(16, 7, traceContext, message); }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string format, params object[] args) { Write(16, 7, traceContext, string.Format(CultureInfo.InvariantCulture, format, args)); }

        /// <summary>
        /// Reports thread safety because each write builds its own stack buffer, while the session
        /// and filter state is changed only under SyncRoot.
        /// </summary>
        public override bool IsThreadSafe { get { return true; } }

        /// <summary>
        /// Nonzero only between a successful RegisterTraceGuids call and CdfCleanup, which resets
        /// the handle to 0.
        /// </summary>
        public bool IsInitialized { get { return m_registrationHandle != 0; } }

        /// <summary>
        /// m_etwLevel holds a real session level only while a session has enabled events; -3 (never
        /// registered), -2 (registration in progress) and -1 (disabled) all report false.
        /// </summary>
        public bool IsCapturing { get { return m_etwLevel >= 0; } }

        public int Level { get { return m_etwLevel; } }

        public int Flag { get { return m_etwFlag; } }

        /// <summary>
        /// Both tests must pass. Example: with session flags 0x41 and level 4, a warning (flag 64,
        /// level 2) passes, but verbose (flag 1024, level 6) fails on both counts; with m_etwLevel
        /// at -1 every positive level fails.
        /// </summary>
        public bool ShouldWrite(int flag, int level) { return (((m_etwFlag & flag) != 0) && (m_etwLevel >= level)); }

        public event EventHandler<CdfCaptureChangedEventArgs> CaptureSessionChanged;
        /// <summary>
        /// The delegate is copied to a local so a handler removed on another thread between the
        /// null check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnCaptureSessionChanged(bool isCapturing, int level, int flag, TraceCategoryIds categoryFilter)
        {
            var handler = CaptureSessionChanged;
            if (handler != null)
                handler(this, new CdfCaptureChangedEventArgs(isCapturing, level, flag, categoryFilter));
        }

        /// <summary>
        /// Enable flags last read from the session; ShouldWrite and WriteIf AND the caller's flag
        /// against it.
        /// </summary>
        private int m_etwFlag;
        /// <summary>
        /// Starts at -3; CdfInitialize sets -2 before registering, and ControlCallbackImpl later
        /// stores the session level or -1.
        /// </summary>
        internal int m_etwLevel = -3;
        /// <summary>
        /// Handle returned by RegisterTraceGuids; nonzero means registered, and CdfCleanup passes
        /// it to UnregisterTraceGuids.
        /// </summary>
        private ulong m_registrationHandle;
        private ControlCallback m_controlCallback;
        /// <summary>
        /// Session handle every Write passes to TraceEvent; ControlCallbackImpl replaces it on
        /// enable, takeover and close.
        /// </summary>
        internal ulong m_sessionHandle;
        /// <summary>
        /// The first two payload fields are shared by every event: field 0 points at the
        /// message-number buffer and field 1 at the module-name buffer, both allocated in
        /// CdfInitialize.
        /// </summary>
        internal MOF_FIELD m_mofField0;
        internal MOF_FIELD m_mofField1;
        /// <summary>
        /// These handles own the unmanaged memory that m_mofField0 and m_mofField1 point into;
        /// CdfCleanup disposes them after zeroing the fields.
        /// </summary>
        private SafeLocalAllocHandle m_messageNumberHandle;
        private SafeLocalAllocHandle m_moduleNameHandle;
        /// <summary>
        /// The session that was displaced by a takeover, kept so its state can be restored when the
        /// newer session closes.
        /// </summary>
        private Session m_session;

        /// <summary>
        /// Both constructors throw on non-Windows hosts before any native call can be reached.
        /// </summary>
        public CdfProvider() {
            if (!Os.IsWindows) throw new PlatformNotSupportedException("Windows only.");
        }

        public CdfProvider(string name) : base(name) {
            if (!Os.IsWindows) throw new PlatformNotSupportedException("Windows only.");
        }

        /// <summary>
        /// Resolves the GUID in two steps: a GUID already stored in the registry for this name
        /// wins, otherwise one is generated from the name itself, so the same name keeps the same
        /// GUID across runs when no registry entry exists.
        /// </summary>
        public static CdfProvider Create(string name)
        {
            if (name == null) throw new ArgumentNullException("name");
            var moduleName = name;
            var moduleGuid = CdfRegistry.TryGetModuleGuidFromRegistry(name);
            if (moduleGuid == null) moduleGuid = Rfc4122.GenerateGuidFromName(name).ToString();
            return Create(moduleName, moduleGuid);
        }

        /// <summary>
        /// Returns an instance already registered under this name, ignoring moduleGuid in that
        /// case; otherwise it builds and initializes a new provider.
        /// </summary>
        public static CdfProvider Create(string name, string moduleGuid)
        {
            if (name == null) throw new ArgumentNullException("name");
            if (moduleGuid == null) throw new ArgumentNullException(ModuleGuidAttribute);
            CtxTraceListener provider;
            if (LookupInstance(name, out provider))
                return (CdfProvider)provider;
            var listener = new CdfProvider(name);
            // A setting getter that supplies moduleGuid under ModuleGuidAttribute is passed as the
            // settings source for initialization.
            var context = new SettingGetterContext(
                listener,
                ((SettingGetter)null).With(ModuleGuidAttribute, moduleGuid)
            );
            // isListener is false because this path builds a provider for direct writes, not one
            // created from listener configuration.
            listener.InitializeProvider(context, isListener: false);
            return listener;
        }

        /// <summary>
        /// Only these two attributes are accepted in listener configuration.
        /// </summary>
        protected override string[] GetSupportedAttributes()
        {
            return new[] { EnabledAttribute, ModuleGuidAttribute };
        }

        /// <summary>
        /// When a callback replaces an existing one, the new callback is first told the current
        /// CategoryFilter; the first callback set (while the field is still null) is not called
        /// here.
        /// </summary>
        protected internal override void SetChangeCategoryFilterCallback(ChangeCategoryFilter changeCategoryFilter)
        {
            if (m_changeCategoryFilter != null && changeCategoryFilter != null)
                changeCategoryFilter(this, CategoryFilter);
            m_changeCategoryFilter = changeCategoryFilter;
        }

        /// <summary>
        /// Idempotent under SyncRoot: a second call returns at once, so registration and the
        /// registry reference count happen once per instance.
        /// </summary>
        protected internal override CtxTraceListener InitializeProvider(SettingGetterContext context, bool isListener)
        {
            if (context == null) throw new ArgumentNullException("context");
            lock (SyncRoot)
            {
                if (m_initialized) return this;
                base.InitializeProvider(context, isListener);
                // UnauthorizedAccessException from writing under HKLM is swallowed so a process
                // without registry write access still registers and can trace.
                try
                {
                    CdfInstall();
                }
                catch (global::System.UnauthorizedAccessException) { }
                // The false result from CdfInitialize is not passed on; a failed registration
                // leaves IsInitialized false.
                CdfInitialize();
            }
            return this;
        }

        /// <summary>
        /// Registers with ETW and builds the two shared payload buffers; on any exception it logs
        /// the error, releases what it allocated through CdfCleanup and returns false.
        /// </summary>
        unsafe private bool CdfInitialize()
        {
            try
            {
                // A request code of -1 makes ControlCallbackImpl return 0 at once, without taking
                // the lock or touching state.
                ControlCallbackImpl(-1, new IntPtr(-1), new IntPtr(-1), new IntPtr(-1));

                TraceGuidRegistration ctlGuid = default(TraceGuidRegistration);
                ctlGuid.guid = CdfCapture.MessageGuid;

                m_controlCallback = ControlCallbackImpl;  // keep a strong reference to our ControlCallback delegate so it can't get GC'd
                var moduleGuid = new Guid(m_moduleGuid);
                // Marker so the check after registration can tell whether Windows called the
                // control callback during RegisterTraceGuids; the callback overwrites it with a
                // level or -1.
                m_etwLevel = -2;
                int hresult = NativeMethods.RegisterTraceGuids(m_controlCallback, IntPtr.Zero, ref moduleGuid, /* GuidCount */1, ref ctlGuid, null, null, out m_registrationHandle);
                if (hresult != 0) throw new Win32Exception(hresult);

                // Without a synchronous callback no filter would ever have been published, so
                // listeners are told explicitly that nothing is captured.
                if (m_etwLevel == -2)  // register call did not synchronously call back -> must explicitly set CategoryFilter here
                {
                    CategoryFilter = TraceCategoryIds.None;
                    if (m_changeCategoryFilter != null)
                        m_changeCategoryFilter(this, TraceCategoryIds.None);
                    OnCaptureSessionChanged(false, -1, 0, TraceCategoryIds.None);
                }

                m_mofField0.Length = 2;  // size of USHORT
                // Zero-initialized local allocation; the ushort written below is the message
                // number every event carries in field 0, fixed at 1.
                var messageNumberHandle = NativeMethods.LocalAlloc(0x40u /* LMEM_ZEROINIT */, m_mofField0.Length);
                m_messageNumberHandle = messageNumberHandle;
                var messageNumber = (ushort*)messageNumberHandle.DangerousGetHandle();
                *messageNumber = 1;
                m_mofField0.DataPtr = (ulong)messageNumber;

                // Byte length of the name as UTF-16 with its terminator. Example: "Mod" has 3
                // chars, so (3 + 1) * 2 = 8 bytes.
                m_mofField1.Length = (uint)((m_moduleName.Length + 1)/* include '\0' */ * 2/*# bytes per WCHAR*/);
                var moduleNameHandle = NativeMethods.LocalAlloc(0x40u /* LMEM_ZEROINIT */, m_mofField1.Length);
                m_moduleNameHandle = moduleNameHandle;
                var moduleName = (char*)moduleNameHandle.DangerousGetHandle();
                // Copies the UTF-16 code units one by one from the pinned managed string into the
                // unmanaged buffer, which stays valid after the pin is released.
                fixed (char* p = m_moduleName)
                    for (uint i = 0; i < m_moduleName.Length; ++i)
                        ((ushort*)moduleName)[i] = ((ushort*)p)[i];
                moduleName[m_moduleName.Length] = '\0';
                m_mofField1.DataPtr = (ulong)moduleName;

                return true;
            }
            catch (global::System.Exception ex)
            {
                TraceModules.System.TraceError(ex.ToString());
            }
            // Reached only after a caught exception, so any registration or buffers made before
            // the failure are released.
            CdfCleanup();
            return false;
        }

        /// <summary>
        /// ETW control callback, called by Windows on another thread when a session enables or
        /// disables this provider. It decides which session this provider writes to, updates level
        /// and flag, and publishes the new category filter under SyncRoot.
        /// </summary>
        [SecurityCritical]
        private uint ControlCallbackImpl(
            [In] int requestCode, 
            [In] IntPtr context, 
            [In] IntPtr reserved, 
            [In] IntPtr buffer)
        {
            // The priming call from CdfInitialize uses -1 and must not read the buffer, which is
            // an invalid pointer in that call.
            if (requestCode == -1) return 0u;
            // A ulong.MaxValue logger handle is treated as a failed lookup, and the callback
            // returns uint.MaxValue without changing any state.
            ulong traceLoggerHandle = NativeMethods.GetTraceLoggerHandle(buffer);
            if (traceLoggerHandle == ulong.MaxValue) return uint.MaxValue;
            bool enableTrace = false;
            int etwLevel = 0;
            int etwFlag = 0;
            lock (SyncRoot)
            {
                // First session: it is adopted as is and events are on only when the request is an
                // enable.
                if (m_sessionHandle == 0)
                {
                    m_sessionHandle = traceLoggerHandle;
                    enableTrace = (requestCode == 4 /* WMI_ENABLE_EVENTS */);
                    etwLevel = NativeMethods.GetTraceEnableLevel(m_sessionHandle);
                    etwFlag = (int)NativeMethods.GetTraceEnableFlags(m_sessionHandle);
                }
                else if (traceLoggerHandle == 0)  // Closed session aka Closing our tracelogger handle
                {
                    // The current session has closed. With takeover allowed and a saved session,
                    // the saved handle, level, flag and capture state come back; otherwise the
                    // provider drops to no session. Either way the saved slot is cleared.
                    if (s_allowSessionTakeover && m_session != null)
                    {
                        enableTrace = m_session.IsCapturing;
                        etwLevel = m_session.EtwLevel;
                        etwFlag = m_session.EtwFlag;
                        m_sessionHandle = m_session.Handle;
                    }
                    else
                    {
                        m_sessionHandle = 0;
                    }
                    m_session = null;
                }
                else if (traceLoggerHandle != m_sessionHandle)
                {
                    // A second, different session asks for this provider. Without takeover it is
                    // ignored and the current session keeps its settings; with takeover the
                    // current state is saved in m_session and the new session becomes current.
                    // Only one earlier session is kept, so a third takeover replaces the saved
                    // one.
                    if (!s_allowSessionTakeover) return 0u;  // Dont overwrite the existing session with another one
                    enableTrace = requestCode == 4 /* WMI_ENABLE_EVENTS */;
                    m_session = new Session
                    {
                        Handle = m_sessionHandle,
                        EtwLevel = m_etwLevel,
                        EtwFlag = m_etwFlag,
                        IsCapturing = enableTrace
                    };
                    m_sessionHandle = traceLoggerHandle;
                    etwLevel = NativeMethods.GetTraceEnableLevel(m_sessionHandle);
                    etwFlag = (int)NativeMethods.GetTraceEnableFlags(m_sessionHandle);
                }
                else
                {
                    // Same session sending a new request, for example disable or changed level:
                    // level and flag are read again from the same handle.
                    enableTrace = (requestCode == 4 /* WMI_ENABLE_EVENTS */);
                    etwLevel = NativeMethods.GetTraceEnableLevel(m_sessionHandle);
                    etwFlag = (int)NativeMethods.GetTraceEnableFlags(m_sessionHandle);
                }
                // A disabled session stores -1, which makes IsCapturing false and ShouldWrite fail
                // for every positive level, while the flag is still kept.
                m_etwLevel = enableTrace ? etwLevel : -1;
                m_etwFlag = etwFlag;
                // The filter callback and the event both run inside the lock, so handlers must not
                // block on another thread that waits for SyncRoot.
                var categoryFilter = enableTrace ? TraceCategoryFromFlagLevel(etwLevel, etwFlag) : TraceCategoryIds.None;
                if (m_changeCategoryFilter != null)
                    m_changeCategoryFilter(this, categoryFilter);
                OnCaptureSessionChanged(enableTrace, etwLevel, etwFlag, categoryFilter);
            }
            return 0u;
        }

        /// <summary>
        /// Each category needs its flag bit and a minimum level. Example: flag 0x43 (1 | 2 | 64) at
        /// level 5 gives Error, Warning and Information; Verbose would need bit 1024 and level 6,
        /// EntryExit bit 8 and level 8.
        /// </summary>
        private static TraceCategoryIds TraceCategoryFromFlagLevel(int level, int flag)
        {
            var categoryFilter = TraceCategoryIds.None;
            if ((flag & 1024) != 0 && (level >= 6))
                categoryFilter = categoryFilter | TraceCategoryIds.Verbose;
            if ((flag & 2) != 0 && (level >= 5))
                categoryFilter = categoryFilter | TraceCategoryIds.Information;
            if ((flag & 64) != 0 && (level >= 2))
                categoryFilter = categoryFilter | TraceCategoryIds.Warning;
            if ((flag & 1) != 0 && (level >= 1))
                categoryFilter = categoryFilter | TraceCategoryIds.Error;
            if ((flag & 16) != 0 && (level >= 7))
                categoryFilter = categoryFilter | TraceCategoryIds.Performance;
            if ((flag & 8) != 0 && (level >= 8))
                categoryFilter = categoryFilter | TraceCategoryIds.EntryExit;
            return categoryFilter;
        }

        /// <summary>
        /// The listener path: the category index selects the flag and level from the CdfMappings
        /// tables, and the write is not filtered here.
        /// </summary>
        public override void ListenerWrite(TraceEventCache eventCache, string source, TraceCategory traceCategory, string message)
        {
            InitializeListenerIfNeeded();
            Write(CdfMappings.Flags[traceCategory.Index], CdfMappings.Levels[traceCategory.Index], message);
        }

        /// <summary>
        /// Builds a five-field event on the stack: message number, module name, flag, level and
        /// message. Flag and level point at this method's own parameters, so the pointers are valid
        /// only for the TraceEvent call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe public void Write(int flag, int level, string message)
        {
            TRACE_BUFFER buffer;
            buffer.Header = s_traceHeader5;
            buffer.MofField0 = m_mofField0;
            buffer.MofField1 = m_mofField1;
            buffer.MofField2.Length = 4;
            buffer.MofField2.DataPtr = (ulong)&flag;
            buffer.MofField3.Length = 4;
            buffer.MofField3.DataPtr = (ulong)&level;
            // A null message gives a zero-length field 4, and fixed on a null string yields a null
            // pointer; otherwise the length includes the terminator, for example "hi" is (2 + 1) *
            // 2 = 6 bytes.
            buffer.MofField4.Length = (uint)(message == null ? 0 : ((message.Length + 1) * 2));
            fixed (char* ptr = message)
            {
                buffer.MofField4.DataPtr = (ulong)ptr;
                NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
            }
        }

        /// <summary>
        /// Adds the context string from ToCdfMetadata. With a null message the context goes in
        /// field 4 and the five-field header is used; otherwise the message goes in field 4 and the
        /// context in field 5 with the six-field header.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe public void Write(int flag, int level, TC traceContext, string message)
        {
            TRACE_BUFFER buffer;
            buffer.MofField0 = m_mofField0;
            buffer.MofField1 = m_mofField1;
            buffer.MofField2.Length = 4;
            buffer.MofField2.DataPtr = (ulong)&flag;
            buffer.MofField3.Length = 4;
            buffer.MofField3.DataPtr = (ulong)&level;
            var context = traceContext.ToCdfMetadata();
            if (message == null)
            {
                buffer.Header = s_traceHeader5;
                buffer.MofField4.Length = (uint)((context.Length + 1) * 2);
                fixed (char* ptrContext = context)
                {
                    buffer.MofField4.DataPtr = (ulong)ptrContext;
                    NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
                }
                return;
            }
            buffer.Header = s_traceHeader6;
            // In the six-field layout the message is sent without its terminator but the context
            // keeps one. Example: message "abc" is 6 bytes and context "k=1" is (3 + 1) * 2 = 8
            // bytes.
            buffer.MofField4.Length = (uint)(message.Length * 2);
            buffer.MofField5.Length = (uint)((context.Length + 1) * 2);
            fixed (char* ptrMessage = message)
            fixed (char* ptrContext = context)
            {
                buffer.MofField4.DataPtr = (ulong)ptrMessage;
                buffer.MofField5.DataPtr = (ulong)ptrContext;
                NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
            }
        }

        /// <summary>
        /// Filtered write with the same test as ShouldWrite; the context-free Write is called only
        /// when the session enables both this flag and this level.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void WriteIf(int flag, int level, string message)
        {
            if ((m_etwFlag & flag) != 0 && m_etwLevel >= level)
                Write(flag, level, message);
        }

        /// <summary>
        /// Sends the same event to this provider's session and, if replicateTo is given, again to
        /// that provider's session with that provider's message number and module name fields.
        /// Unlike Write, message.Length is read directly, so message must not be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe public void ReplicatingWrite(CdfProvider replicateTo, int flag, int level, string message)
        {
            TRACE_BUFFER buffer;
            buffer.Header = s_traceHeader5;
            buffer.MofField0 = m_mofField0;
            buffer.MofField1 = m_mofField1;
            buffer.MofField2.Length = 4;
            buffer.MofField2.DataPtr = (ulong)&flag;
            buffer.MofField3.Length = 4;
            buffer.MofField3.DataPtr = (ulong)&level;
            buffer.MofField4.Length = (uint)((message.Length + 1) * 2);
            fixed (char* ptr = message)
            {
                buffer.MofField4.DataPtr = (ulong)ptr;
                NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
                // Only fields 0 and 1 change for the copy; flag, level and message pointers are
                // shared, so the copy uses the same payload.
                if (replicateTo != null)
                {
                    buffer.MofField0 = replicateTo.m_mofField0;
                    buffer.MofField1 = replicateTo.m_mofField1;
                    NativeMethods.TraceEvent(replicateTo.m_sessionHandle, (void*)&buffer);
                }
            }
        }

        /// <summary>
        /// Context variant of ReplicatingWrite; the null-message and six-field layouts follow the
        /// same rules as the context Write, and each layout is sent to both sessions.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe public void ReplicatingWrite(CdfProvider replicateTo, int flag, int level, TC traceContext, string message)
        {
            TRACE_BUFFER buffer;
            buffer.MofField0 = m_mofField0;
            buffer.MofField1 = m_mofField1;
            buffer.MofField2.Length = 4;
            buffer.MofField2.DataPtr = (ulong)&flag;
            buffer.MofField3.Length = 4;
            buffer.MofField3.DataPtr = (ulong)&level;
            var context = traceContext.ToCdfMetadata();
            if (message == null)
            {
                buffer.Header = s_traceHeader5;
                buffer.MofField4.Length = (uint)((context.Length + 1) * 2);
                fixed (char* ptrContext = context)
                {
                    buffer.MofField4.DataPtr = (ulong)ptrContext;
                    NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
                    if (replicateTo != null)
                    {
                        buffer.MofField0 = replicateTo.m_mofField0;
                        buffer.MofField1 = replicateTo.m_mofField1;
                        NativeMethods.TraceEvent(replicateTo.m_sessionHandle, (void*)&buffer);
                    }
                }
                return;
            }
            buffer.Header = s_traceHeader6;
            buffer.MofField4.Length = (uint)(message.Length * 2);
            buffer.MofField5.Length = (uint)((context.Length + 1) * 2);
            fixed (char* ptrMessage = message)
            fixed (char* ptrContext = context)
            {
                buffer.MofField4.DataPtr = (ulong)ptrMessage;
                buffer.MofField5.DataPtr = (ulong)ptrContext;
                NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
                if (replicateTo != null)
                {
                    buffer.MofField0 = replicateTo.m_mofField0;
                    buffer.MofField1 = replicateTo.m_mofField1;
                    NativeMethods.TraceEvent(replicateTo.m_sessionHandle, (void*)&buffer);
                }
            }
        }

        /// <summary>
        /// Writes to this provider's session, then sends the same message to aotProvider's session.
        /// aotProvider must not be null and message must not be null, because both are dereferenced
        /// without checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe public void AotWrite(CdfProvider aotProvider, int flag, int level, string message)
        {
            TRACE_BUFFER buffer;
            buffer.Header = s_traceHeader5;
            buffer.MofField0 = m_mofField0;
            buffer.MofField1 = m_mofField1;
            buffer.MofField2.Length = 4;
            buffer.MofField2.DataPtr = (ulong)&flag;
            buffer.MofField3.Length = 4;
            buffer.MofField3.DataPtr = (ulong)&level;
            buffer.MofField4.Length = (uint)((message.Length + 1) * 2);
            fixed (char* ptr = message)
            {
                buffer.MofField4.DataPtr = (ulong)ptr;
                NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
                buffer.MofField0 = aotProvider.m_mofField0;
                buffer.MofField1 = aotProvider.m_mofField1;
                // Field 3 points at the local level, so changing it here makes the second event
                // carry level 2 while the first keeps the caller's level.
                level = 2;
                NativeMethods.TraceEvent(aotProvider.m_sessionHandle, (void*)&buffer);
            }
        }

        /// <summary>
        /// Context variant of AotWrite: the first event carries the context, and the copy sent to
        /// aotProvider carries level 2 and leaves the context out.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe internal void AotWrite(CdfProvider aotProvider, int flag, int level, TC traceContext, string message)
        {
            TRACE_BUFFER buffer;
            buffer.MofField0 = m_mofField0;
            buffer.MofField1 = m_mofField1;
            buffer.MofField2.Length = 4;
            buffer.MofField2.DataPtr = (ulong)&flag;
            buffer.MofField3.Length = 4;
            buffer.MofField3.DataPtr = (ulong)&level;
            var context = traceContext.ToCdfMetadata();
            if (message == null)
            {
                buffer.Header = s_traceHeader5;
                fixed (char* ptrContext = context)
                {
                    buffer.MofField4.Length = (uint)((context.Length + 1) * 2);
                    buffer.MofField4.DataPtr = (ulong)ptrContext;
                    NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
                    buffer.MofField0 = aotProvider.m_mofField0;
                    buffer.MofField1 = aotProvider.m_mofField1;
                    // With a null message the context sits in field 4, so setting its length to 0
                    // leaves aotProvider's copy with an empty last field.
                    buffer.MofField4.Length = 0;
                    level = 2;
                    NativeMethods.TraceEvent(aotProvider.m_sessionHandle, (void*)&buffer);
                }
                return;
            }
            buffer.Header = s_traceHeader6;
            buffer.MofField4.Length = (uint)(message.Length * 2);
            fixed (char* ptrMessage = message)
            fixed (char* ptrContext = context)
            {
                buffer.MofField4.DataPtr = (ulong)ptrMessage;
                buffer.MofField5.Length = (uint)((context.Length + 1) * 2);
                buffer.MofField5.DataPtr = (ulong)ptrContext;
                NativeMethods.TraceEvent(m_sessionHandle, (void*)&buffer);
                buffer.MofField0 = aotProvider.m_mofField0;
                buffer.MofField1 = aotProvider.m_mofField1;
                // Zeroing field 5 removes the context from the copy while the message in field 4
                // stays.
                buffer.MofField5.Length = 0;
                level = 2;
                NativeMethods.TraceEvent(aotProvider.m_sessionHandle, (void*)&buffer);
            }
        }

        /// <summary>
        /// Installer path: base installation first, then the module registry entry, which also
        /// raises its reference count.
        /// </summary>
        protected internal override void Install(IInstallerLogger logger)
        {
            base.Install(logger);
            CdfInstall();
        }

        /// <summary>
        /// Passing disposing false means the IgnoreReferenceCountDuringUninstall setting applies,
        /// so with its default the entry is removed whatever the count is.
        /// </summary>
        protected internal override void Uninstall(IInstallerLogger logger)
        {
            base.Uninstall(logger);
            CdfUninstall(disposing: false);
        }


        /// <summary>
        /// True only when the module key exists and has an int Enabled value, a non-empty GUID
        /// equal to this provider's GUID ignoring case, and values named Flags and Level. Any
        /// exception is logged and gives false.
        /// </summary>
        public bool IsInstalled()
        {
            var moduleRegistryKeyName = "SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing\\Modules" + @"\" + m_moduleName;
            try
            {
                using (var registryKey = Registry.LocalMachine.OpenSubKey(moduleRegistryKeyName))
                {
                    if (registryKey == null)
                        return false;
                    if (!(registryKey.GetValue("Enabled", defaultValue: null) is int))
                        return false;
                    if (!(registryKey.GetValue("GUID", defaultValue: null) is string moduleGuid) ||
                        string.IsNullOrEmpty(moduleGuid))
                        return false;
                    if (!moduleGuid.Equals(m_moduleGuid, StringComparison.OrdinalIgnoreCase))
                        return false;
                    // Flags and Level are checked by name only; their types and contents are not
                    // checked.
                    var valueNames = registryKey.GetValueNames();
                    if (!Array.Exists(valueNames, name => name.Equals("Flags", StringComparison.Ordinal)))
                        return false;
                    if (!Array.Exists(valueNames, name => name.Equals("Level", StringComparison.Ordinal)))
                        return false;
                    return true;
                }
            }
            catch (global::System.Exception ex)
            {
                TraceModules.System.TraceError(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Creates or opens the module key and writes its values. Every call raises ReferenceCount
        /// by one, for example from 1 to 2 when a second user installs, and every call resets Level
        /// to 0, Flags to -1 and Enabled to 1.
        /// </summary>
        protected internal void CdfInstall()
        {
            var moduleRegistryKeyName = "SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing\\Modules" + @"\" + m_moduleName;
            using (var registryKey = Registry.LocalMachine.CreateSubKey(moduleRegistryKeyName))
            {
                if (registryKey == null)
                    throw new global::System.InvalidOperationException("CreateSubKey(\"" + moduleRegistryKeyName + "\") failed.");
                registryKey.SetValue("GUID", m_moduleGuid);
                int referenceCount = (int)registryKey.GetValue("ReferenceCount", 0);
                registryKey.SetValue("ReferenceCount", ++referenceCount);
                registryKey.SetValue("IsDotNetAssembly", 1);
                registryKey.SetValue("Level", 0);
                registryKey.SetValue("Flags", -1);
                registryKey.SetValue("Enabled", 1);
            }
        }

        /// <summary>
        /// Lowers ReferenceCount and, when it reaches zero or less, deletes the module key and then
        /// each parent key that is left empty. A missing module key returns without changes.
        /// </summary>
        protected internal void CdfUninstall(bool disposing)
        {
            var moduleRegistryKeyName = "SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing\\Modules" + @"\" + m_moduleName;
            {
                Microsoft.Win32.RegistryKey registryKey = null;
                try
                {
                    using (registryKey = Registry.LocalMachine.OpenSubKey(moduleRegistryKeyName, writable: true))
                    {
                        if (registryKey == null)
                            return;

                        int referenceCount = (int)registryKey.GetValue("ReferenceCount", 0);
                        --referenceCount;

                        // Dispose path: with auto-uninstall off, a count that would drop to zero
                        // or below is held at 1, so disposing the last user keeps the entry.
                        // Example: a count of 1 stays 1; a count of 3 becomes 2.
                        if (disposing)
                        {
                            if (!s_autoUninstallEnabled && referenceCount <= 0)
                            {
                                referenceCount = 1;
                            }
                        }
                        else if (s_ignoreReferenceCountDuringUninstall)
                        {
                            // Installer path with the ignore setting on: the count is forced to 0,
                            // so the key is removed even if other users still counted on it.
                            referenceCount = 0;
                        }

                        // A positive count is stored back and nothing is deleted; from here on
                        // only a count of zero or less continues to deletion.
                        if (referenceCount > 0)
                        {
                            registryKey.SetValue("ReferenceCount", referenceCount);
                            return;
                        }
                    }
                }
                catch (global::System.Exception ex)
                {
                    throw new InvalidOperationException(
                        "Failed trying to:" + global::System.Environment.NewLine +
                        "\t1) Open modules registry sub-key \"" + moduleRegistryKeyName + "\" with write access" + global::System.Environment.NewLine +
                        "\t2) Decrement \"ReferenceCount\"", ex);
                }

                // keyName holds the key being worked on so the exception message names the step
                // that failed.
                string keyName = null;
                try
                {
                    // NOTICE: First we always delete both our module's sub key and value-entries within.
                    keyName = "SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing\\Modules" + @"\" + m_moduleName;
                    Registry.LocalMachine.DeleteSubKey(keyName, throwOnMissingSubKey: false);

                    // NOTICE: Next we delete the Modules key but only if it is empty because other
                    //         user-mode processes may be using other CDF modules.
                    keyName = "SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing\\Modules";
                    using (var modulesRegistrySubKey = Registry.LocalMachine.OpenSubKey(keyName, writable: true))
                    {
                        if (modulesRegistrySubKey == null)
                            return;  // EARLY EXIT (unexpected)
                        if (modulesRegistrySubKey.SubKeyCount > 0 || modulesRegistrySubKey.ValueCount > 0)
                            return;  // EARLY EXIT (other modules using CDF)
                    }
                    Registry.LocalMachine.DeleteSubKey(keyName, throwOnMissingSubKey: false);

                    // NOTICE: Here we delete our Tracing key but only if it is empty because other user-mode
                    //         programs may be using other features under this sub-key.
                    keyName = "SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing";
                    using (var tracingRegistrySubKey = Registry.LocalMachine.OpenSubKey(keyName, writable: true))
                    {
                        if (tracingRegistrySubKey == null)
                            return;  // EARLY EXIT (unexpected)
                        // The DbgPrint switch written by IsCdfNetUseDbgPrintEnabled is removed
                        // before the emptiness test, so it alone does not keep the Tracing key
                        // alive.
                        tracingRegistrySubKey.DeleteValue("CDF.NetUseDbgPrint", throwOnMissingValue: false);
                        tracingRegistrySubKey.Flush();
                        if (tracingRegistrySubKey.SubKeyCount > 0 || tracingRegistrySubKey.ValueCount > 0)
                            return;  // EARLY EXIT (other features being used)
                    }
                    Registry.LocalMachine.DeleteSubKey(keyName, throwOnMissingSubKey: false);

                    // NOTICE: Last we try to delete the root "Obrotro" key but only if it is empty because other
                    //         programs may have written other keys or values to it that we don't want to pave over.
                    {
                        keyName = "SYSTEM\\CurrentControlSet\\Control\\Obrotro";
                        using (var rootRegistryKey = Registry.LocalMachine.OpenSubKey(keyName, writable: true))
                        {
                            if (rootRegistryKey == null)
                                return;  // EARLY EXIT (unexpected)
                            if (rootRegistryKey.SubKeyCount > 0 || rootRegistryKey.ValueCount > 0)
                                return;  // EARLY EXIT (other programs using "Obrotro" root key)
                        }
                        Registry.LocalMachine.DeleteSubKey(keyName, throwOnMissingSubKey: false);
                    }
                }
                catch (global::System.Exception ex)
                {
                    // Any failure during the walk is rethrown with the key that failed; Dispose
                    // catches and logs it, while the installer path lets it propagate.
                    throw new InvalidOperationException(
                        "Failed trying to delete registry sub-key \"" + keyName + "\"" + global::System.Environment.NewLine +
                        "The algorithm walks from \"" + moduleRegistryKeyName + "\" to where \"SYSTEM\\CurrentControlSet\\Control\\Obrotro\"" +
                        "starts and deletes the subkeys only if they are empty so as" +
                        "to fully undoing what Install saves but without undoing " +
                        "entries and/or keys that other modules might have saved", ex);
                }
            }
        }

        /// <summary>
        /// Frees the registration and native buffers under SyncRoot; every step checks for null or
        /// zero first, so calling it again is harmless, and a failing step is logged without
        /// stopping the later ones.
        /// </summary>
        private void CdfCleanup()
        {
            lock (SyncRoot)
            {
                // The shared fields are zeroed before the buffers are freed, so writes that copy
                // them afterwards no longer hold pointers to freed memory.
                m_mofField0 = default(MOF_FIELD);
                m_mofField1 = default(MOF_FIELD);

                if (m_registrationHandle != 0)
                {
                    try
                    {
                        NativeMethods.UnregisterTraceGuids(m_registrationHandle);
                    }
                    catch (global::System.Exception e)
                    {
                        TraceModules.System.TraceError(e.ToString());
                    }
                    m_registrationHandle = 0;
                }

                if (m_messageNumberHandle != null)
                {
                    try
                    {
                        m_messageNumberHandle.Dispose();
                    }
                    catch (global::System.Exception e)
                    {
                        TraceModules.System.TraceError(e.ToString());
                    }
                    m_messageNumberHandle = null;
                }

                if (m_moduleNameHandle != null)
                {
                    try
                    {
                        m_moduleNameHandle.Dispose();
                    }
                    catch (global::System.Exception e)
                    {
                        TraceModules.System.TraceError(e.ToString());
                    }
                    m_moduleNameHandle = null;
                }
            }
        }

        /// <summary>
        /// On disposal, and only once per instance, native resources are released first and the
        /// registry entry is dropped second. Each step has its own catch, so a cleanup failure
        /// still lets the uninstall run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (SyncRoot)
                {
                    if (!IsDisposed)
                    {
                        try
                        {
                            CdfCleanup();
                        }
                        catch (global::System.Exception e)
                        {
                            TraceModules.System.TraceError(e.ToString());
                        }
                        try
                        {
                            CdfUninstall(disposing);
                        }
                        catch (global::System.Exception e)
                        {
                            TraceModules.System.TraceError(e.ToString());
                        }
                    }
                }
            }
            // Called for both disposing and finalizing paths; the finalizing path does no registry
            // or native cleanup here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set through SetChangeCategoryFilterCallback and called on every filter change from
        /// registration or the control callback.
        /// </summary>
        private ChangeCategoryFilter m_changeCategoryFilter;
        /// <summary>
        /// Default true: an installer uninstall removes the key whatever ReferenceCount holds.
        /// </summary>
        private static bool s_ignoreReferenceCountDuringUninstall = true;
        /// <summary>
        /// Default false: Dispose never removes the last reference, so the registry entry outlives
        /// the process.
        /// </summary>
        private static bool s_autoUninstallEnabled = false;
        /// <summary>
        /// Process-wide switch read by ControlCallbackImpl; it starts from
        /// DefaultAllowSessionTakeover and the static constructor can override it from
        /// configuration.
        /// </summary>
        private static bool s_allowSessionTakeover = DefaultAllowSessionTakeover;
        /// <summary>
        /// Prebuilt headers for events with five and six payload fields; the Write methods copy one
        /// into each stack buffer.
        /// </summary>
        internal static readonly EVENT_TRACE_HEADER s_traceHeader5;
        internal static readonly EVENT_TRACE_HEADER s_traceHeader6;

        /// <summary>
        /// These static switches are process-wide and not locked, so changing them affects every
        /// provider instance from the next call on.
        /// </summary>
        public static bool IgnoreReferenceCountDuringUninstall
        {
            get { return s_ignoreReferenceCountDuringUninstall; }
            set { s_ignoreReferenceCountDuringUninstall = value; }
        }

        public static bool AutoUninstallEnabled
        {
            get { return s_autoUninstallEnabled; }
            set { s_autoUninstallEnabled = value; }
        }

        /// <summary>
        /// Fixed default used to initialize s_allowSessionTakeover before configuration is read.
        /// </summary>
        public static bool DefaultAllowSessionTakeover { get { return false; } }

        public static bool AllowSessionTakeover
        {
            get { return s_allowSessionTakeover; }
            set { s_allowSessionTakeover = value; }
        }

        /// <summary>
        /// Global switch stored as the CDF.NetUseDbgPrint value under the Tracing key. Reading
        /// gives true only for a nonzero value, and any error is logged and read as false.
        /// </summary>
        internal static bool IsCdfNetUseDbgPrintEnabled
        {
            get
            {
                try
                {
                    using (var registryKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing"))
                    {
                        if (registryKey != null && (int)registryKey.GetValue("CDF.NetUseDbgPrint", 0) != 0)
                            return true;
                    }
                }
                catch (global::System.Exception ex)
                {
                    TraceModules.System.TraceError(ex.ToString());
                }
                return false;
            }
            set
            {
                try
                {
                    // The setter creates the Tracing key if needed, and errors such as missing
                    // write access are logged, not thrown.
                    using (var registryKey = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\Obrotro\\Tracing"))
                    {
                        if (registryKey != null)
                            registryKey.SetValue("CDF.NetUseDbgPrint", value ? 1 : 0);
                    }
                }
                catch (global::System.Exception ex)
                {
                    TraceModules.System.TraceError(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Both headers share the message GUID, flags and type, and differ only in Size, which
        /// covers the header plus five or six MOF fields.
        /// </summary>
        static unsafe CdfProvider()
        {
            s_traceHeader5 = new EVENT_TRACE_HEADER();
            s_traceHeader5.Guid = CdfCapture.MessageGuid;
            s_traceHeader5.Flags = 0x00120000;  // WNODE_FLAG_TRACED_GUID | WNODE_FLAG_USE_MOF_PTR
            s_traceHeader5.Type = 255;
            s_traceHeader5.Size = (ushort)(sizeof(EVENT_TRACE_HEADER) + 5*sizeof(MOF_FIELD));

            s_traceHeader6 = new EVENT_TRACE_HEADER();
            s_traceHeader6.Guid = CdfCapture.MessageGuid;
            s_traceHeader6.Flags = 0x00120000;  // WNODE_FLAG_TRACED_GUID | WNODE_FLAG_USE_MOF_PTR
            s_traceHeader6.Type = 255;
            s_traceHeader6.Size = (ushort)(sizeof(EVENT_TRACE_HEADER) + 6*sizeof(MOF_FIELD));

            // An absent or unparsable Cdf.AllowSessionTakeOver app setting leaves the default;
            // only "true" or "false", ignoring case, change it.
            if (bool.TryParse(ConfigurationManager.AppSettings["Cdf.AllowSessionTakeOver"], out var allowSessionTakeover))
                s_allowSessionTakeover = allowSessionTakeover;
        }

        /// <summary>
        /// Snapshot of the displaced session's handle, level, flag and capture state, restored when
        /// the session that took over closes.
        /// </summary>
        private sealed class Session
        {
            public ulong Handle;
            public bool IsCapturing;
            public int EtwLevel;
            public int EtwFlag;
        }
    }
}
