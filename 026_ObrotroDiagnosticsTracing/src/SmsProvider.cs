using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.Globalization;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// A provider that creates CMTrace log format.
    /// </summary>
    public class SmsProvider : LogFileProvider
    {
        #region Private properties

        /// <summary>
        /// Represents the CmTrace Codes.
        /// </summary>
        private static readonly string[] SmsCodes = new string[12];

        /// <summary>
        /// The error code of CmTrace.
        /// </summary>
        private const string SmsCodeError = "3";

        /// <summary>
        /// The warning code of CmTrace.
        /// </summary>
        private const string SmsCodeWarning = "2";

        /// <summary>
        /// The information code of CmTrace.
        /// </summary>
        private const string SmsCodeInformation = "1";

        /// <summary>
        /// The timezone bias of current system.
        /// </summary>
        private static readonly string s_timeZoneBias;

        /// <summary>
        /// The log format of Sms provider.
        /// '<![log[]LOG]!><time="" date="" component="" context="" type="" thread="" file="">'.
        /// </summary>
        private const string LineFormat = "<![LOG[{0}]LOG]!>" +
            "<time=\"{1:HH:mm:ss.fff}{2:0000}\" " +
            "date=\"{3:MM-dd-yyyy}\" " +
            "component=\"{4}\" " +
            "context=\"\" " +
            "type=\"{5}\" " +
            "thread=\"{6}\" " +
            "file=\"{7}\">" +
            "\r\n";

        #endregion

        /// <summary>
        /// Writes a verbose trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string message)
        {
            // The file field of each direct trace receives ProcessId. The component field receives
            // the module name.
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes a verbose trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string format, params object[] args)
        {
            // The format is applied with the invariant culture, so numbers and dates in args read
            // the same on every machine. A null format, or a placeholder beyond the number of
            // args, throws FormatException or ArgumentNullException before anything is written.
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes an information trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string message)
        {
            // Information, verbose, entry/exit and performance traces all share code 1, so the
            // viewer cannot tell these apart by severity.
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes an information trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes a warning trace message. It generates the CMTrace log file with a warning level severity.
        /// </summary>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string message)
        {
            // Warning traces use code 2.
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeWarning, message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes a warning trace message. It generates the CMTrace log file with a warning level severity.
        /// </summary>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeWarning, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes an error trace message. It generates the CMTrace log file with an error level severity.
        /// </summary>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string message)
        {
            // Error traces use code 3, which the viewer shows at error level.
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeError, message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes an error trace message. It generates the CMTrace log file with an error level severity.
        /// </summary>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeError, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes an entry/exit trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit([System.Runtime.CompilerServices.CallerMemberName] string message = "")
        {
            // When the caller omits the message, the compiler supplies the calling member's name,
            // so a bare call records which method was entered or left.
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes an entry/exit trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(string format, params object[] args)
        {
            // The message is formatted before the write, so a format error surfaces to the caller
            // and no partial entry is written.
            string message = string.Format(CultureInfo.InvariantCulture, format, args);

            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes a performance trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes a performance trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId());
        }

        /// <summary>
        /// Writes a verbose trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string message)
        {
            // The context text is appended as metadata below the message. A null traceContext
            // throws here.
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes a verbose trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes an information trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes an information trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes a warning trace message. It generates the CMTrace log file with a warning level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeWarning, message, Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes a warning trace message. It generates the CMTrace log file with a warning level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeWarning, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes an error trace message. It generates the CMTrace log file with an error level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeError, message, Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes an error trace message. It generates the CMTrace log file with an error level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeError, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes an entry/exit trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, [System.Runtime.CompilerServices.CallerMemberName] string message = "")
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes an entry/exit trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            // This overload has no CallerMemberName default, so the caller must build the whole
            // text through the format string.
            string message = string.Format(CultureInfo.InvariantCulture, format, args);

            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes a performance trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="message">The message to trace.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, message, Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        /// <summary>
        /// Writes a performance trace message. It generates the CMTrace log file with an information level severity.
        /// </summary>
        /// <param name="traceContext">The context used to associate the message with other messages.</param>
        /// <param name="format">A <see cref="T:String" /> containing one or more format items.</param>
        /// <param name="args">An object array that contains zero or more objects to format.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, ProcessId, SmsCodeInformation, string.Format(CultureInfo.InvariantCulture, format, args), Os.GetCurrentThreadId(), traceContext.InternalToString());
        }

        //Creates a new provider with the given settings.
        public static SmsProvider Create(string name,
                                         string baseFileName = null,
                                         bool? appendMode = null,
                                         int? sizeLimit = null,
                                         int? trailCount = null,
                                         bool? processSafe = null)
        {
            // The factory lambda lets the base class decide when to construct the instance, and it
            // binds the provider name. Optional settings left null are passed through unchanged
            // for the base class to handle.
            return LogFileProvider.Create<SmsProvider>(() => { return new SmsProvider(name); },
                                          name,
                                          baseFileName,
                                          appendMode,
                                          sizeLimit,
                                          trailCount,
                                          processSafe);
        }

        /// <summary>
        /// Initializes a new instance of the SmsProvider class.
        /// </summary>
        public SmsProvider() { }

        /// <summary>
        /// Initializes a new instance of the SmsProvider class with the specified provider name.
        /// </summary>
        /// <param name="name">The provider name.</param>
        public SmsProvider(string name) : base(name) { }

        /// <summary>
        /// Initializes the timezone bias and the CmTrace codes.
        /// </summary>
        static SmsProvider()
        {
            if (Os.IsWindows)
            {
                NativeMethods.TIME_ZONE_INFORMATION timeZoneInformation;
                // A return value of 0xFFFFFFFF is treated as failure. In that case the error is traced and
                // the bias falls back to "+000", so the type initializer still completes and
                // logging remains usable.
                if (NativeMethods.GetTimeZoneInformation(out timeZoneInformation) == 0xFFFFFFFF)
                {
                    Trace.TraceError(new Win32Exception().ToString());
                    s_timeZoneBias = "+000";
                }
                else
                {
                    // Bias is the Windows bias in minutes, where UTC equals local time plus the
                    // bias. A zone five hours behind UTC gives 300, and one hour ahead gives -60.
                    // The invariant culture keeps the minus sign as a plain '-' so that the check
                    // below works.
                    s_timeZoneBias = timeZoneInformation.Bias.ToString("G", CultureInfo.InvariantCulture);
                    // Only negative values arrive with a sign, so positive and zero values get a
                    // '+'. This makes 300 become "+300", 0 become "+0", and leaves -60 as "-60".
                    if (s_timeZoneBias[0] != '-')
                    {
                        s_timeZoneBias = "+" + s_timeZoneBias;
                    }
                }
            }
            else
            {
                // Without the Windows time zone call, the bias is fixed at "+000" and written
                // after the UTC time.
                s_timeZoneBias = "+000";
            }

            // This must run inside the static constructor so that SmsCodes is filled before any
            // ListenerWrite indexes it. Otherwise lookups would return null and the type field
            // would be empty.
            Mapping.Init();
        }

        /// <summary>
        /// Writes traces to this service provider when receiving traces.
        /// </summary>
        /// <param name="eventCache">Contains current operation.</param>
        /// <param name="source">Represents the name of the trace source that delivered the trace data.</param>
        /// <param name="traceCategory">TraceCategory the trace information adhered to.</param>
        /// <param name="message">Represents the trace message.</param>
        public override void ListenerWrite(TraceEventCache eventCache, string source, TraceCategory traceCategory, string message)
        {
            // Listener setup has to happen before the first write through this path.
            InitializeListenerIfNeeded();

            // The severity comes from the category index into SmsCodes. An index of 12 or more
            // throws IndexOutOfRangeException. For listener traces the file field carries the
            // trace source name, while the direct Trace methods put ProcessId there instead.
            InternalWrite(DateTime.UtcNow, m_moduleName, source, SmsCodes[traceCategory.Index], message, Os.GetCurrentThreadId());
        }

        /// <summary>
        /// A common method of writing(Write line and Write line with context id) logs.
        /// </summary>
        /// <param name="time">DateTime when this trace occurs.</param>
        /// <param name="componentName">The module name.</param>
        /// <param name="source">Component within process that generates the log.</param>
        /// <param name="smsCode">The CmTrace severity code: 1 (information); 2 (warning); 3 (error).</param>
        /// <param name="message">The message to log.</param>
        /// <param name="currentThreadId">The current thread ID.</param>
        /// <param name="metadata">Metadata associate this message.</param>
        private void InternalWrite(DateTime time, string componentName, string source, string smsCode, string message, int currentThreadId, string metadata = null)
        {
            // NUL characters are turned into spaces so that the written line contains none. A null
            // message throws here before anything is written.
            message = message.Replace('\0', ' ');

            // A null metadata value adds nothing. An empty metadata value still appends the blank
            // line and "[]".
            if (metadata != null)
            {
                // Metadata goes after a blank line but still inside the LOG brackets, so the
                // viewer shows it as part of the same entry rather than as a separate line.
                message += Environment.NewLine + Environment.NewLine + "[" + metadata + "]";
            }

            // The same UTC time fills two fields. The time field gets hours, minutes, seconds and
            // milliseconds followed by the bias string. The date field gets month-day-year. For
            // example, 14:03:07.250 UTC on 5 March with a bias of "+300" gives
            // time="14:03:07.250+300" and date="03-05-yyyy". Argument 2 is a string, so the 0000
            // pattern does not pad it and the bias text is written as prepared. Every value is
            // formatted with the invariant culture, so the output does not vary with the machine's
            // regional settings.
            WriteFile(string.Format(CultureInfo.InvariantCulture,
                                    LineFormat,
                                    message,                //message
                                    time,
                                    s_timeZoneBias,
                                    time,
                                    componentName,          //component
                                    smsCode,                //type
                                    currentThreadId,        //thread
                                    source)                 //file
                      );
        }

        #region Mapping between ObrotroTraceDestination and OS TraceLog

        static class Mapping
        {
            public static void Init()
            {
                // Array position is the category index, so the order of these assignments is the
                // mapping. Indexes 0 and 1 are errors, 2 is a warning, and 3 through 11 are
                // information. The array holds exactly 12 entries, so adding a category needs both
                // a larger array and another line here.
                int i = 0;

                SmsCodes[i++] = SmsCodeError;
                SmsCodes[i++] = SmsCodeError;
                SmsCodes[i++] = SmsCodeWarning;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
                SmsCodes[i++] = SmsCodeInformation;
            }
        }

        #endregion

        #region Native code

        /// <summary>
        /// Stack walks for unmanaged code permission are skipped on the native call declared in
        /// this class.
        /// </summary>
        [System.Security.SuppressUnmanagedCodeSecurity]
        class NativeMethods
        {
            public const uint TIME_ZONE_ID_UNKNOWN = 0;
            public const uint TIME_ZONE_ID_STANDARD = 1;
            public const uint TIME_ZONE_ID_DAYLIGHT = 2;

            //struct definition include StandardDate/DaylightDate
            [StructLayout(LayoutKind.Sequential)]
            public struct SYSTEMTIME
            {
                public ushort wYear;
                public ushort wMonth;
                public ushort wDayOfWeek;
                public ushort wDay;
                public ushort wHour;
                public ushort wMinute;
                public ushort wSecond;
                public ushort wMilliseconds;
            }

            //struct definition include TimeZoneInfo
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct TIME_ZONE_INFORMATION
            {
                /// <summary>
                /// The field order and sizes must match the native structure exactly, because the
                /// call fills it in by memory layout. Reordering or resizing any field would
                /// corrupt every field after it.
                /// </summary>
                [MarshalAs(UnmanagedType.I4)]
                public int Bias;
                /// <summary>
                /// Each name is a fixed block of 32 UTF-16 characters, matching the native array
                /// length, so the fields after it stay at the right offsets.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
                public string StandardName;
                public SYSTEMTIME StandardDate;
                [MarshalAs(UnmanagedType.I4)]
                public int StandardBias;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
                public string DaylightName;
                public SYSTEMTIME DaylightDate;
                [MarshalAs(UnmanagedType.I4)]
                public int DaylightBias;
            }

            /// <summary>
            /// Only the Bias field of the result is used. The return value is compared against
            /// 0xFFFFFFFF above.
            /// </summary>
            [DllImport("kernel32.dll")]
            public static extern uint GetTimeZoneInformation(
                out TIME_ZONE_INFORMATION lpTimeZoneInformation);
        }

        #endregion
    }
}
