/*
 * Carries the path of a file that was just opened and whether it was newly created, as read-only
 * event data.
 */
namespace Obrotro.Diagnostics.Tracing
{
    using System;

    public sealed class AfterFileOpenEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the values as given, with no null check; only code in this assembly can construct
        /// it.
        /// </summary>
        internal AfterFileOpenEventArgs(string filePathName, bool isNewFile)
        {
            FilePathName = filePathName;
            IsNewFile = isNewFile;
        }

        public string FilePathName { get; private set; }

        public bool IsNewFile { get; private set; }
    }
}
