/*
 * Appends timestamped, level-tagged lines to one log file under the data folder. Info, Debug and
 * both Error overloads all go through Write, which serializes appends with one lock and creates
 * the Logs folder on each call.
 */
namespace ScoutUtil.Utils.Common
{
    using System;
    using System.IO;

    /// <summary>
    /// The library's log file (DataDir/Logs/ScoutUtil.log). The console is not written here; the CLI prints
    /// through CliUtil.LogAction.
    /// </summary>
    public static class Logging
    {
        /// <summary>
        /// Shared by every caller in the process, so lines from different threads are not
        /// interleaved.
        /// </summary>
        private static readonly object Sync = new object();

        public static string LogFile
        {
            get { return Path.Combine(Constants.DataDir, "Logs", "ScoutUtil.log"); }
        }

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Debug(string message)
        {
            Write("DEBUG", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        /// <summary>
        /// The exception's ToString, with its stack trace, goes on the line after the message.
        /// </summary>
        public static void Error(string message, Exception ex)
        {
            Write("ERROR", message + Environment.NewLine + ex);
        }

        private static void Write(string level, string message)
        {
            try
            {
                lock (Sync)
                {
                    // Done on every write, so a deleted Logs folder is made again instead of the
                    // append failing.
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, level, message, Environment.NewLine));
                }
            }
            catch (IOException)
            {
                // Logging never stops the caller.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
