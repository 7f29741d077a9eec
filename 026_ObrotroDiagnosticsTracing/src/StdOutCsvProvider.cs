/*
 * Writes trace records as CSV to standard output by reusing the CSV file provider with the console
 * as its target stream. Each writer method parses the trace context into file, member, line and a
 * user tag, stamps a process-wide sequence number, and passes everything to InternalWrite with its
 * category. InitializeProvider pins the file-related settings. StartNewFile supplies the stream: a
 * native console stream on Windows, and the runtime's standard output stream elsewhere.
 */
using System;
using System.IO;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace Obrotro.Diagnostics.Tracing
{
	public class StdOutCsvProvider : CsvProvider, ITraceWriter, ITraceProviderInfo
	{
		/// <summary>
		/// Shared by all instances, so sequence numbers are unique across every provider of this
		/// type in the process.
		/// </summary>
		static int s_sequence = 0;

		void ITraceWriter.TraceVerbose(TC traceContext, string message, DateTime time, int threadId, int cpu)
		{
			var userTag = traceContext.Parse(out string? file, out string? member, out string line);
			// Interlocked.Increment wraps from int.MaxValue to int.MinValue, and the unchecked
			// cast turns that into 2147483648. The uint sequence therefore keeps counting up, and
			// only wraps to 0 after 4294967295.
			InternalWrite(
					unchecked((uint)Interlocked.Increment(ref s_sequence)),
					time,
					cpu,
					threadId,
					LogFileProvider.ProcessId,
					CurrentSessionId,
					m_moduleName,
					member,
					line,
					file,
					(byte)TraceCategory.Verbose.Index,
					"Verbose",
					message,
					userTag);
		}

		void ITraceWriter.TraceInformation(TC traceContext, string message, DateTime time, int threadId, int cpu)
		{
			var userTag = traceContext.Parse(out string? file, out string? member, out string line);
			InternalWrite(
					unchecked((uint)Interlocked.Increment(ref s_sequence)),
					time,
					cpu,
					threadId,
					LogFileProvider.ProcessId,
					CurrentSessionId,
					m_moduleName,
					member,
					line,
					file,
					(byte)TraceCategory.Information.Index,
					"Information",
					message,
					userTag);
		}

		void ITraceWriter.TraceWarning(TC traceContext, string message, DateTime time, int threadId, int cpu)
		{
			var userTag = traceContext.Parse(out string? file, out string? member, out string line);
			InternalWrite(
					unchecked((uint)Interlocked.Increment(ref s_sequence)),
					time,
					cpu,
					threadId,
					LogFileProvider.ProcessId,
					CurrentSessionId,
					m_moduleName,
					member,
					line,
					file,
					(byte)TraceCategory.Warning.Index,
					"Warning",
					message,
					userTag);
		}

		void ITraceWriter.TraceError(TC traceContext, string message, DateTime time, int threadId, int cpu)
		{
			var userTag = traceContext.Parse(out string? file, out string? member, out string line);
			InternalWrite(
					unchecked((uint)Interlocked.Increment(ref s_sequence)),
					time,
					cpu,
					threadId,
					LogFileProvider.ProcessId,
					CurrentSessionId,
					m_moduleName,
					member,
					line,
					file,
					(byte)TraceCategory.Error.Index,
					"Error",
					message,
					userTag);
		}

		void ITraceWriter.TraceEntryExit(TC traceContext, string message, DateTime time, int threadId, int cpu)
		{
			var userTag = traceContext.Parse(out string? file, out string? member, out string line);
			InternalWrite(
					unchecked((uint)Interlocked.Increment(ref s_sequence)),
					time,
					cpu,
					threadId,
					LogFileProvider.ProcessId,
					CurrentSessionId,
					m_moduleName,
					member,
					line,
					file,
					(byte)TraceCategory.EntryExit.Index,
					"EntryExit",
					message,
					userTag);
		}

		void ITraceWriter.TracePerformance(TC traceContext, string message, DateTime time, int threadId, int cpu)
		{
			var userTag = traceContext.Parse(out string? file, out string? member, out string line);
			InternalWrite(
					unchecked((uint)Interlocked.Increment(ref s_sequence)),
					time,
					cpu,
					threadId,
					LogFileProvider.ProcessId,
					CurrentSessionId,
					m_moduleName,
					member,
					line,
					file,
					(byte)TraceCategory.Performance.Index,
					"Performance",
					message,
					userTag);
		}

		/// <summary>
		/// No extension is used, since output goes to the console stream from StartNewFile rather
		/// than to a named file.
		/// </summary>
		protected internal override string? DefaultFileExtension => null;

		public static StdOutCsvProvider Create(string name, int? bufferSize = null)
		{
			return LogFileProvider.Create(() => new StdOutCsvProvider(name), name, "StdOut", false, 0, 0, false, bufferSize, null, null, null);
		}

		public StdOutCsvProvider() { }
		public StdOutCsvProvider(string name) : base(name) { }

		/// <summary>
		/// Only these three attributes are reported as supported; the other file settings are fixed
		/// in InitializeProvider.
		/// </summary>
		protected override string[] GetSupportedAttributes() => new[]
		{
			EnabledAttribute,
			NewLineEncodingAttribute,
			BufferSizeAttribute,
		};

		protected internal override CtxTraceListener InitializeProvider(SettingGetterContext? context, bool isListener)
		{
			if (context == null)
				throw new ArgumentNullException(nameof(context));
			lock (SyncRoot)
			{
				// A second call on an initialized instance returns at once without touching
				// settings.
				if (m_initialized)
					return this;

				//
				// no user define value so the default settings will be used
				//
				base.InitializeProvider(
					new SettingGetterContext(
						context.Provider,
						SettingGetterExtension.Default(
							SettingGetterExtension.With(
								SettingGetterExtension.With(
									SettingGetterExtension.With(
										SettingGetterExtension.With(
											SettingGetterExtension.With(
												context.SettingGetter,
											BaseFilenameAttribute, "StdOut"),
										ProcessSafeAttribute, "False"),
									AppendModeAttribute, "False"),
								SizeLimitAttribute, "0"),
							TrailCountAttribute, "0"),
						NewLineEncodingAttribute, "3")),
					isListener);

				// Set after base initialization, so whatever size limit the base derived is
				// replaced with -1 for this provider.
				m_sizeLimit = -1;
			}

			return this;
		}

		protected override bool StartNewFile(bool isInit)
		{
			// Windows writes through the raw standard output handle; other systems use
			// Console.OpenStandardOutput.
			if (Os.IsWindows)
				m_stream = new ConsoleStream();
			else
				m_stream = Console.OpenStandardOutput();
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			// Base disposal runs first. The stream is then swapped out atomically, so a repeated
			// Dispose finds null and does nothing. Disposal errors go to the system trace module
			// instead of propagating.
			base.Dispose(disposing);
			if (disposing)
			{
				try
				{
					Interlocked.Exchange(ref m_stream, null)?.Dispose();
				}
				catch (Exception e)
				{
					TraceModules.System.TraceError(e.ToString());
				}
			}
		}

		/// <summary>
		/// Write-only stream over the process's standard output handle. Length and position always
		/// read 0, seeking and reading do nothing, and Flush is empty because writes go straight to
		/// the handle.
		/// </summary>
		sealed class ConsoleStream : Stream
		{
			const int STD_OUTPUT_HANDLE = -11;

			[SecurityCritical]
			IntPtr m_handle;

			[SecurityCritical]
			internal ConsoleStream()
			{
				// A zero or negative handle, such as no attached output or the invalid-handle
				// value -1, throws instead of producing a stream.
				m_handle = NativeMethods.GetStdHandle(STD_OUTPUT_HANDLE);
				if (m_handle <= 0)
					throw new System.ComponentModel.Win32Exception();
			}

			public override bool CanRead => false;

			public override bool CanWrite => true;

			public override bool CanSeek => false;

			public override long Length => 0;

			public override long Position
			{
				get => 0;
				set { }
			}

			[SecuritySafeCritical]
			protected override void Dispose(bool disposing)
			{
				// Only this copy of the handle is cleared; the standard handle belongs to the
				// process and is not closed here.
				m_handle = IntPtr.Zero;
				base.Dispose(disposing);
			}

			public override void Flush() { }

			public override void SetLength(long value) { }

			public override int Read([In, Out] byte[] buffer, int offset, int count) => 0;

			public override long Seek(long offset, SeekOrigin origin) => 0;

			[SecuritySafeCritical]
			public override unsafe void Write(byte[] buffer, int offset, int count)
			{
				// fixed pins the array for the native call, and the write starts at pointer +
				// offset. For example, offset 4 and count 10 send bytes 4 through 13.
				fixed (byte* pointer = buffer)
					NativeMethods.WriteFile(m_handle, pointer + offset, count, IntPtr.Zero, IntPtr.Zero);
			}
		} //ConsoleStream
	}
}
