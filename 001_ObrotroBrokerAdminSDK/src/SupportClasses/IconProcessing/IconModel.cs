/*
 * Loads the icons of a command line's executable, possibly on a remote server, into the inherited
 * list of CtxIcon items. GetIconStreamsByFileName drives the flow: ExtractExecutable isolates the
 * executable path, MakeRemoteFileNames yields candidate paths in order, and
 * GetIconStreamByFileName extracts icons from the first candidate that can be read. Each icon is
 * wrapped with its formats by ToIconStream and added to the list, while a file that can't be read
 * or has no icons is recorded through AddError. Icons then returns every item, or only the one at
 * the index given at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK.SupportClasses.IconProcessing
{
    internal class IconModel : BaseModel<CtxIcon>
    {
        /// <summary>
        /// When set, Icons returns only the item at this zero-based position; null means all items
        /// are returned.
        /// </summary>
        private readonly int? Index;

        public IconModel(int? index)
        {
            this.Index = index;
        }

        public CtxIcon[] Icons
        {
            get { return this.FilterItemsByIndex(); }
        }

        private CtxIcon[] FilterItemsByIndex()
        {
            if (!this.Index.HasValue)
            {
                return this.Items;
            }

            // ElementAt throws if Index is beyond the loaded items, for example Index 3 when only
            // two icons were added.
            return new[] { this.Items.ElementAt(this.Index.Value) };
        }

        private void Add(byte[] icon)
        {
            base.Add(ToIconStream(icon));
        }

        private void AddRange(IEnumerable<byte[]> icons)
        {
            foreach (var ico in icons)
            {
                this.Add(ico);
            }
        }

        internal static CtxIcon ToIconStream(byte[] ico)
        {
            return new CtxIcon(ico)
            {
                IconFormats = IconConverter.GetFormats(ico).ToArray()
            };
        }

        /// <summary>
        /// As an iterator, this method runs the null check and the AddError calls only when it is
        /// enumerated, and it records errors only if the caller enumerates to the end, as AddRange
        /// does.
        /// </summary>
        internal IEnumerable<byte[]> GetIconStreamByFileName(string fileName, string serverName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            var executable = ExtractExecutable(fileName);

            bool foundFile = false;
            bool foundIcon = false;

            // Candidates are tried in order; a candidate whose extraction throws is logged and
            // skipped.
            foreach (string fn in MakeRemoteFileNames(executable, serverName))
            {
                IEnumerable<byte[]> icoBytes;
                try
                {
                    icoBytes = IconConverter.ExtractIconsFromFile(fn);
                    foundFile = true;
                }
                catch (Exception e)
                {
                    Obrotro.Fma.Sdk.Utilities.Logging.
                        StaticLogHelper<Obrotro.Fma.Sdk.Utilities.StaticFmaLogBuilder>.TraceErr(e.Message);
                    continue;
                }

                foreach (var ico in icoBytes)
                {
                    foundIcon = true;
                    yield return ico;
                }
                // Stops after the first readable file even if it yielded no icons, which leads to
                // HasNoIcon rather than trying the later candidates.
                break;
            }

            if (!foundFile)
            {
                this.AddError("CannotReadLocation", "CannotReadLocation",
                              fileName);
            }
            else if (!foundIcon)
            {
                this.AddError("HasNoIcon", "HasNoIcon", fileName);
            }
        }

        private static IEnumerable<string> MakeRemoteFileNames(string fileName, string serverName)
        {
            // Checked on the name before environment variables are expanded.
            var tryExeExt = string.IsNullOrEmpty(Path.GetExtension(fileName));

            foreach (var fname in _MakeRemoteFileNames(fileName, serverName))
            {
                yield return fname;
                // For a local server and the name notepad, this yields System\notepad,
                // System\notepad.exe, Windows\notepad and Windows\notepad.exe, in that order.
                if (tryExeExt)
                {
                    // Attempt also with ".exe" extension.
                    yield return $"{fname}.exe";
                }
            }
        }

        private static IEnumerable<string> _MakeRemoteFileNames(string fileName, string serverName)
        {
            fileName = IconConverter.ExpandEnvironmentVariables(fileName, serverName);

            Uri fileUri;
            if (Uri.TryCreate(fileName, UriKind.Absolute, out fileUri) && fileUri.IsUnc)
            {
                yield return fileName;
            }
            else if (IsServerLocal(serverName))
            {
                if (Path.IsPathRooted(fileName))
                {
                    yield return fileName;
                    yield break;
                }

                var system = Environment.GetFolderPath(Environment.SpecialFolder.System);
                // The parent of the System folder is used as the Windows folder.
                var windows = Path.GetDirectoryName(system);

                yield return Path.Combine(system, fileName);
                yield return Path.Combine(windows, fileName);
            }
            else if (Path.IsPathRooted(fileName))
            {
                IDictionary<string, string> shares;
                try
                {
                    shares = IconConverter.GetServerShares(serverName);
                }
                catch (Exception)
                {
                    // If the share list can't be read, no candidates are produced, so the caller
                    // reports CannotReadLocation.
                    yield break;
                }

                foreach (var kvp in shares)
                {
                    if (fileName.StartsWith(kvp.Key, StringComparison.OrdinalIgnoreCase))
                    {
                        var rest = fileName.Substring(kvp.Key.Length);
                        // Matches only on a path boundary. With a share key C:\Data, the name
                        // C:\Data\a.exe leaves rest \a.exe and maps to that share's value combined
                        // with a.exe, while C:\DataX\a.exe is skipped.
                        if (kvp.Key.EndsWith(@"\", StringComparison.Ordinal) || kvp.Key.EndsWith("/", StringComparison.Ordinal) ||
                            rest.Length == 0 || rest[0] == '\\' || rest[0] == '/')
                        {
                            yield return Path.Combine(kvp.Value, rest.TrimStart('\\', '/'));
                        }
                    }
                }
            }
            else
            {
                // A relative name on a remote server is tried under ADMIN$\system32 first, then
                // under the root of ADMIN$.
                yield return
                    string.Format(CultureInfo.InvariantCulture, @"\\{0}\ADMIN$\system32\{1}", serverName,
                                  fileName);
                yield return
                    string.Format(CultureInfo.InvariantCulture, @"\\{0}\ADMIN$\{1}", serverName, fileName);
            }
        }

        private static bool IsServerLocal(string serverName)
        {
            return
                string.IsNullOrEmpty(serverName) ||
                serverName.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                serverName.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        private static readonly string[] exeExtensions = { ".exe", ".com", ".bat", ".cmd" };

        private static string ExtractExecutable(string commandLine)
        {
            // A quoted command line returns the text inside the first pair of quotes; an empty
            // pair falls through and the whole string is returned.
            if (commandLine.StartsWith("\"", StringComparison.OrdinalIgnoreCase))
            {
                var end = commandLine.IndexOf("\"", 1, StringComparison.OrdinalIgnoreCase);
                if (end > 1 && end < commandLine.Length)
                {
                    return commandLine.Substring(1, end - 1);
                }
            }
            else
            {
                // Cuts at the first whitespace whose preceding text ends in an executable
                // extension, so C:\Program Files\app.exe -x gives C:\Program Files\app.exe. If
                // there is no such cut, the whole string is returned.
                for (var i = 0; i < commandLine.Length; i++)
                {
                    if (char.IsWhiteSpace(commandLine, i))
                    {
                        var path = commandLine.Substring(0, i);
                        if (HasExeExtension(path))
                        {
                            return path;
                        }
                    }
                }
            }
            return commandLine;
        }

        private static bool HasExeExtension(string fileName)
        {
            foreach (var ext in exeExtensions)
            {
                if (fileName.EndsWith(ext, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Enumerates the iterator fully, so every icon is added and any errors are recorded.
        /// </summary>
        internal void GetIconStreamsByFileName(string fileName, string server)
        {
            this.AddRange(GetIconStreamByFileName(fileName, server));
        }
    }
}
