/*
 * Sends trace messages to the local syslog through libc, and only on non-Windows systems. Every
 * public overload and ITraceWriter method funnels into InternalWrite, which builds "[module]
 * [category] message", optionally followed by the trace context in brackets. The last
 * InternalWrite overload maps the category index to a syslog priority. InitializeProvider opens
 * the syslog connection once per instance under SyncRoot, Dispose closes it, and formatting or
 * writing failures are reported through the system trace module rather than thrown.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Obrotro.Diagnostics.Tracing
{
	public class SystemdProvider : CtxTraceListener, ITraceProvider, ITraceProviderInfo, ICdfProviderBackend, ITraceWriter
	{
		/// <summary>
		/// Indexed by TraceCategory.Index and passed as the syslog priority, where 1 is alert, 3
		/// error, 4 warning, 6 informational and 7 debug. So indexes 0 through 3 get distinct
		/// levels, and 4 through 11 all log at debug. An index of 12 or more throws inside the
		/// callers' try blocks and is reported there.
		/// </summary>
		static readonly int[] loggingLevelMap = new[]
		{
			1,
			3,
			4,
			6,
			7,
			7,
			7,
			7,
			7,
			7,
			7,
			7,
		};

		/// <summary>
		/// Time, thread id and cpu are not forwarded. Only category, context and message reach
		/// syslog, which adds its own timestamp.
		/// </summary>
		void ITraceWriter.TraceVerbose(TC traceContext, string message, DateTime time, int threadId, int cpu) => InternalWrite(TraceCategory.Verbose, traceContext, message);
		void ITraceWriter.TraceInformation(TC traceContext, string message, DateTime time, int threadId, int cpu) => InternalWrite(TraceCategory.Information, traceContext, message);
		void ITraceWriter.TraceWarning(TC traceContext, string message, DateTime time, int threadId, int cpu) => InternalWrite(TraceCategory.Warning, traceContext, message);
		void ITraceWriter.TraceError(TC traceContext, string message, DateTime time, int threadId, int cpu) => InternalWrite(TraceCategory.Error, traceContext, message);
		void ITraceWriter.TraceEntryExit(TC traceContext, string message, DateTime time, int threadId, int cpu) => InternalWrite(TraceCategory.EntryExit, traceContext, message);
		void ITraceWriter.TracePerformance(TC traceContext, string message, DateTime time, int threadId, int cpu) => InternalWrite(TraceCategory.Performance, traceContext, message);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceVerbose(string message) => InternalWrite(TraceCategory.Verbose, message);
		/// <summary>
		/// Format arguments use the invariant culture, so numbers and dates render the same
		/// regardless of the machine's locale.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceVerbose(string format, params object[] args) => InternalWrite(TraceCategory.Verbose, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceInformation(string message) => InternalWrite(TraceCategory.Information, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceInformation(string format, params object[] args) => InternalWrite(TraceCategory.Information, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceWarning(string message) => InternalWrite(TraceCategory.Warning, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceWarning(string format, params object[] args) => InternalWrite(TraceCategory.Warning, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceError(string message) => InternalWrite(TraceCategory.Error, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceError(string format, params object[] args) => InternalWrite(TraceCategory.Error, string.Format(CultureInfo.InvariantCulture, format, args));
		/// <summary>
		/// With no argument, CallerMemberName fills in the calling method's name, so a bare
		/// TraceEntryExit() logs the method it was called from.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceEntryExit([CallerMemberName] string message = "") => InternalWrite(TraceCategory.EntryExit, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceEntryExit(string format, params object[] args) => InternalWrite(TraceCategory.EntryExit, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TracePerformance(string message) => InternalWrite(TraceCategory.Performance, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TracePerformance(string format, params object[] args) => InternalWrite(TraceCategory.Performance, string.Format(CultureInfo.InvariantCulture, format, args));

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceVerbose(TC? traceContext, string message) => InternalWrite(TraceCategory.Verbose, traceContext, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceVerbose(TC? traceContext, string format, params object[] args) => InternalWrite(TraceCategory.Verbose, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceInformation(TC? traceContext, string message) => InternalWrite(TraceCategory.Information, traceContext, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceInformation(TC? traceContext, string format, params object[] args) => InternalWrite(TraceCategory.Information, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceWarning(TC? traceContext, string message) => InternalWrite(TraceCategory.Warning, traceContext, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceWarning(TC? traceContext, string format, params object[] args) => InternalWrite(TraceCategory.Warning, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceError(TC? traceContext, string message) => InternalWrite(TraceCategory.Error, traceContext, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceError(TC? traceContext, string format, params object[] args) => InternalWrite(TraceCategory.Error, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceEntryExit(TC? traceContext, [CallerMemberName] string message = "") => InternalWrite(TraceCategory.EntryExit, traceContext, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TraceEntryExit(TC? traceContext, string format, params object[] args) => InternalWrite(TraceCategory.EntryExit, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TracePerformance(TC? traceContext, string message) => InternalWrite(TraceCategory.Performance, traceContext, message);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void TracePerformance(TC? traceContext, string format, params object[] args) => InternalWrite(TraceCategory.Performance, traceContext, string.Format(CultureInfo.InvariantCulture, format, args));

		/// <summary>
		/// The listener is initialized on first use before writing. eventCache and source are not
		/// part of the logged text.
		/// </summary>
		public override void ListenerWrite(System.Diagnostics.TraceEventCache eventCache, string source, TraceCategory traceCategory, string message)
		{
			InitializeListenerIfNeeded();
			InternalWrite(traceCategory, message);
		}

		void InternalWrite(TraceCategory traceCategory, string message)
		{
			try
			{
				// Module name "App", category name "Error" and message "failed" give "[App]
				// [Error] failed". The thread-static builder is released to a plain string before
				// the native call.
				var m = ThreadStaticStringBuilder.GetLocal("[", 512)
					.Append(m_moduleName)
					.Append("] [")
					.Append(traceCategory.Name)
					.Append("] ")
					.Append(message);

				InternalWrite(traceCategory.Index, ThreadStaticStringBuilder.ReleaseLocalToString(m));
			}
			catch (Exception e)
			{
				TraceModules.System.TraceError(e.ToString());
			}
		}

		void InternalWrite(TraceCategory traceCategory, TC? traceContext, string message)
		{
			try
			{
				// Same layout, with the context's text appended in brackets, for example "[App]
				// [Error] failed [ctx]".
				var m = ThreadStaticStringBuilder.GetLocal("[", 512)
					.Append(m_moduleName)
					.Append("] [")
					.Append(traceCategory.Name)
					.Append("] ")
					.Append(message)
					.Append(" [")
					.Append(traceContext)
					.Append(']');

				InternalWrite(traceCategory.Index, ThreadStaticStringBuilder.ReleaseLocalToString(m));
			}
			catch (Exception e)
			{
				TraceModules.System.TraceError(e.ToString());
			}
		}

		/// <summary>
		/// The message is passed as the argument of a fixed "%s" format, so percent signs in trace
		/// text print literally instead of being read as format directives.
		/// </summary>
		void InternalWrite(int categoryIndex, string message) => syslog(loggingLevelMap[categoryIndex], "%s", message);


		public static readonly object Sync = typeof(SystemdProvider);

		[DllImport("libc")]
		private static extern void openlog(IntPtr ident, int option, int facility);

		[DllImport("libc")]
		private static extern void closelog();

		/// <summary>
		/// CharSet.Ansi marshals both strings as ANSI for the C call, and Cdecl matches syslog's
		/// variadic C signature.
		/// </summary>
		[DllImport("libc", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern void syslog(int priority, string format, string message);

		/// <summary>
		/// Reuses an instance already registered under the name; the cast throws if that instance
		/// is not a SystemdProvider. A new instance is initialized immediately, with a context that
		/// carries no setting getter.
		/// </summary>
		public static SystemdProvider Create(string name)
		{
			if (LookupInstance(name, out CtxTraceListener? instance))
				return (SystemdProvider)instance!;

			var provider = new SystemdProvider(name);
			SettingGetterContext initContext = new SettingGetterContext(provider, null);
			provider.InitializeProvider(initContext, false);
			return provider;
		}

		public SystemdProvider() : base() { }
		public SystemdProvider(string name) : base(name) { }

		protected override string[] GetSupportedAttributes() => new[] { EnabledAttribute };

		protected internal override CtxTraceListener InitializeProvider(SettingGetterContext? context, bool isListener)
		{
			// The platform check comes before the null check, so on Windows this throws
			// PlatformNotSupportedException even for a null context.
			if (Os.IsWindows)
				throw new PlatformNotSupportedException("Linux only.");

			if (context == null)
				throw new ArgumentNullException(nameof(context));

			lock (SyncRoot)
			{
				// Re-initialization returns early, so openlog runs at most once per instance.
				if (m_initialized)
					return this;

				base.InitializeProvider(context, isListener);
				// The name buffer is never freed, as syslog may keep the pointer after openlog.
				// Option 1 adds the process id to each message; facility 8 is the user facility.
				openlog(Marshal.StringToHGlobalAnsi(AppDomain.CurrentDomain.FriendlyName), 1, 8);
			}

			return this;
		}

		protected override void Dispose(bool disposing)
		{
			// closelog runs whether or not disposing is true, and before base disposal.
			closelog();
			base.Dispose(disposing);
		}
	}
}
