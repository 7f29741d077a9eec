/*
 * Writes timestamped UTF-8 trace lines to a log file and, when a size limit is set, moves on to a
 * new date-stamped file once the current one reaches that size, deleting the oldest dated files
 * beyond a trail count. Initialization reads string attributes from a settings context, works out
 * the folder and base name, optionally opens a named mutex shared by every process using the same
 * base path, and opens the first file through StartNewFile and OpenFile. Every trace overload
 * formats one line in InternalWrite and passes it to WriteFile, which buffers characters, encodes
 * them in chunks into m_stream, and rotates when the stream length reaches the limit. SyncRoot
 * serializes stream and buffer state inside a process, while the mutex also serializes writers
 * across processes. A disk-full IOException can lower the trail count through
 * CheckAvailableFreeSpace.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

using static System.Globalization.CultureInfo;

namespace Obrotro.Diagnostics.Tracing
{
    // an implementation of a trace provider that supports file rotation at a specified size limit
    public class LogFileProvider : CtxTraceListener, ITraceProvider, ITraceProviderInfo, ICdfProviderBackend, ITraceWriter
    {
        #region Privates

        /// <summary>
        /// After initialization m_sizeLimit is in bytes, although the sizeLimit attribute is given
        /// in megabytes. MaxSizeLimit is a sentinel that turns rotation off.
        /// </summary>
        protected bool m_appendMode = DefaultAppendMode;
        protected long m_sizeLimit = DefaultSizeLimit;
        protected int m_trailCount = DefaultTrailCount;

        #endregion

        #region constants

        /// <summary>
        /// Used both as the length of m_charBuffer in characters and as the FileStream buffer size
        /// in bytes when no bufferSize attribute is given.
        /// </summary>
        public const int DefaultBufferSize = 16 * 1024;

        /// <summary>
        /// Returned by GetSupportedAttributes.
        /// </summary>
        internal static string[] SupportedAttributes =
        {
            EnabledAttribute,
            AppendModeAttribute,
            SizeLimitAttribute,
            TrailCountAttribute,
            BaseFilenameAttribute,
            ProcessSafeAttribute,
            BufferSizeAttribute,
            CompressionLevelAttribute,
        };

        // attribute names
        public const string AppendModeAttribute = "appendMode";
        /// <summary>
        /// The value is in megabytes. Zero or an unparsable value turns rotation off and gives an
        /// undated file name.
        /// </summary>
        public const string SizeLimitAttribute = "sizeLimit";
        /// <summary>
        /// This is the number of date-stamped files that the rotation in StartNewFile leaves on
        /// disk before it creates the next one.
        /// </summary>
        public const string TrailCountAttribute = "trailCount";
        /// <summary>
        /// The value may hold a folder, an extension and placeholders such as {ProcessId}.
        /// ProcessBaseFileName expands the placeholders.
        /// </summary>
        public const string BaseFilenameAttribute = "baseFilename";
        /// <summary>
        /// When this attribute is absent, process-safe mode is on and a named mutex is created.
        /// </summary>
        public const string ProcessSafeAttribute = "processSafe";
        /// <summary>
        /// Values below 128 are raised to 128.
        /// </summary>
        public const string BufferSizeAttribute = "bufferSize";
        /// <summary>
        /// Parsed as a CompressionLevel name, ignoring case.
        /// </summary>
        public const string CompressionLevelAttribute = "compressionLevel";
        /// <summary>
        /// When true and compression is not NoCompression, lines go into a .csv entry inside a .zip
        /// file instead of a plain file.
        /// </summary>
        public const string ZipOnTheFlyAttribute = "zipOnTheFly";

        // private defaults
        private const bool DefaultAppendMode = true;
        private const long DefaultSizeLimit = 104857600; // 100 MB
        /// <summary>
        /// Besides capping the byte count, this value acts as the "no rotation" marker that
        /// StartNewFile and the date-string code compare against.
        /// </summary>
        private const long MaxSizeLimit = long.MaxValue - 1; // because of Monitor.TryEnter(Object, Int64, Boolean)
        private const int DefaultTrailCount = 2;
        private const CompressionLevel DefaultCompressionLevel = CompressionLevel.Optimal;
        private const bool DefaultZipOnTheFly = false;

        #endregion

        #region fields

        /// <summary>
        /// Resolved once against the current directory when the instance is built.
        /// BuildBaseFileName replaces it when baseFilename contains a directory.
        /// </summary>
        private string m_folderPath = DefaultFolderPath; // the path of the directory to contain the files
        private string m_baseFileName; // base file name, without path, and without date extension 
        protected CompressionLevel m_compressionLevel = DefaultCompressionLevel;
        protected bool m_zipOnTheFly = DefaultZipOnTheFly;
        /// <summary>
        /// Every access in this class actually locks SyncRoot. The field is null between closing
        /// one file and OpenFile assigning the next.
        /// </summary>
        protected Stream m_stream; // the stream to write to; this is also used as synchronization root, so all accesses needs to occur within lock (m_stream)
        /// <summary>
        /// Non-null only while a zip-on-the-fly file is open. It is disposed after the entry stream
        /// so that the archive is finalized last.
        /// </summary>
        private ZipArchive m_zipArchive;
        /// <summary>
        /// Non-null only in process-safe mode. Its presence selects WriteThrough, the
        /// seek-write-flush-per-line path in WriteFile and FlushFile, the forced reuse of the
        /// newest file in StartNewFile, and the value of IsThreadSafe.
        /// </summary>
        private Mutex m_writeMutex; // mutex for process safe writes; thread safety is guaranteed by lock(m_stream)
        private int m_bufferSize;

        // information about the underlying encoding which allows us to track and write to encoder streams
        private Encoder m_encoder;
        /// <summary>
        /// Sized by GetMaxByteCount for a full char buffer, so encoding all of m_charBuffer always
        /// fits. For UTF-8 with 16384 chars that is 49155 bytes.
        /// </summary>
        private byte[] m_byteBuffer;
        /// <summary>
        /// Holds characters not yet encoded. m_charPos counts how many are pending, and m_charLen
        /// is the buffer capacity, equal to m_bufferSize.
        /// </summary>
        private char[] m_charBuffer;
        private int m_charPos;
        private int m_charLen;
        /// <summary>
        /// Null means the file-search patterns use FileExtension instead.
        /// </summary>
        private string m_archiveExtension;

        #endregion

        #region path management

        public string FolderPath { get { return m_folderPath; } }
        public string BaseFileNameWithoutExtension { get { return m_baseFileName; } }
        public string BaseFileName { get { return m_baseFileName + FileExtension; } }
        /// <summary>
        /// For example, folder "Logs", base "App" and extension ".log" give "Logs\App.log" on
        /// Windows. The dated names made by StartNewFile insert a stamp before the extension.
        /// </summary>
        public string BaseFilePathName { get { return Path.Combine(m_folderPath, m_baseFileName) + FileExtension; } }

        /// <summary>
        /// Used when baseFilename has no extension or is not given at all.
        /// </summary>
        protected internal virtual string DefaultFileExtension { get { return ".log"; } }

        /// <summary>
        /// Always set with a leading dot by BuildBaseFileName.
        /// </summary>
        public string FileExtension { get; protected set; }

        // default max trail count info
        public int TrailCount
        {
            // The count is in date-stamped files. Setting it prunes files on disk right away.
            get { return m_trailCount; }

            set
            {
                // When the value is unchanged, no directory scan or deletion happens.
                if (m_trailCount == value)
                    return;

                if (value < 0)
                    throw new ArgumentOutOfRangeException("value", "TrailCount cannot be negative");

                // The new value is stored before the scan, so the deletion count below uses it.
                m_trailCount = value;

                // When an archive extension is set, the pattern matches the archived files rather
                // than the live log files.
                var archiveExtension = ArchiveExtension ?? FileExtension;

                // The pattern matches names made by StartNewFile: the base name, then a stamp of
                // the form .yyyy-MM-dd.HH.mm, then '*' for the seconds and the optional
                // milliseconds, then the extension. The undated no-rotation file does not match.
                string[] files = Directory.GetFiles(m_folderPath, m_baseFileName + ".????-??-??.??.??.*" + archiveExtension, SearchOption.TopDirectoryOnly);

                // Because the stamp is zero-padded and fixed-width, sorting by name puts the
                // oldest first. The loop then deletes the oldest 1 + files.Length - trailCount
                // files, leaving trailCount - 1. For example, 5 files with a trail count of 3
                // gives last = 3, so the two newest remain.
                if (files.Length > 0)
                {
                    // sorts files in ascending datetime order
                    Array.Sort(files, StringComparer.CurrentCultureIgnoreCase);

                    // delete extra log files
                    for (int last = 1 + files.Length - m_trailCount, i = 0; i < last; i++)
                    {
                        try
                        {
                            // A file that cannot be deleted, for example because it is open, is
                            // traced and skipped, and the loop goes on.
                            File.Delete(files[i]);
                        }
                        catch (Exception _e)
                        {
                            TraceModules.System.TraceError(_e.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the date-stamped files that match the same pattern as rotation, sorted oldest
        /// first.
        /// </summary>
        public string[] GetArchiveFiles()
        {
            var archiveExtension = ArchiveExtension ?? FileExtension;

            var files = Directory.GetFiles(m_folderPath, m_baseFileName + ".????-??-??.??.??.*" + archiveExtension, SearchOption.TopDirectoryOnly);

            Array.Sort(files, StringComparer.CurrentCultureIgnoreCase);

            return files;

        }

        /// <summary>
        /// Estimates the space needed for TrailCount files of average size and, when the drive has
        /// less, lowers TrailCount, which deletes old files through the setter. Returns true only
        /// when TrailCount was lowered. The parameters fall back to the size limit and 1 MB when
        /// zero.
        /// </summary>
        public bool CheckAvailableFreeSpace(long defaultAvgSize = 0, long diskSpaceSlack = 0)
        {

            var archiveFiles = GetArchiveFiles();

            var fileCounts = 0;
            // the base log file size doesn't under sizeLimit
            var archiveFileSizes = 0L;

            foreach (var archiveFile in archiveFiles)
            {
                // The current file is left out because it is still growing and would skew the
                // average.
                if (FilePathName != archiveFile)
                {
                    var archiveFileInfo = new FileInfo(archiveFile);
                    archiveFileSizes = archiveFileSizes + archiveFileInfo.Length;
                    fileCounts++;
                }
            }


            // With no other files on disk, the average falls back to the caller's value and then
            // to the size limit.
            if (archiveFileSizes == 0)
            {
                if (defaultAvgSize == 0)
                    defaultAvgSize = m_sizeLimit;
            }
            else
            {
                // A non-zero sum means at least one file was counted, so fileCounts is never zero
                // here.
                defaultAvgSize = archiveFileSizes / fileCounts;
            }
            // Only paths that start with a drive letter, such as "C:\Logs", are checked. Any other
            // path returns false without changes.
            if ((FolderPath.Length > 1) && (FolderPath[1] == ':'))
            {
                // check disk free space
                var drive = new DriveInfo(new string(FolderPath[0], 1));

                if (diskSpaceSlack == 0)
                {
                    // 1MB slack space default
                    diskSpaceSlack = 1 * 1024 * 1024;
                }
                // trail size count * avg size
                var spaceRequired = TrailCount * defaultAvgSize + diskSpaceSlack;

                // already delete some files exceed the trailCount(previous or default value is 2)
                var diskFreeSpaceAfterRemoveOldLogs = drive.AvailableFreeSpace + archiveFileSizes - (2 * m_sizeLimit);

                if (diskFreeSpaceAfterRemoveOldLogs < spaceRequired)
                {
                    // Integer division truncates, so 250 / 100 - 1 gives a new trail count of 1 in
                    // the example above.
                    var newTrailCount = (int)(diskFreeSpaceAfterRemoveOldLogs / defaultAvgSize) - 1;

                    // A negative count means even one file will not fit. The IOException carries
                    // the disk-full code as its HResult.
                    if (newTrailCount < 0)
                    {
                        // if after tried to delete all the extra file until only left the one file(the lasted log file) but still have no free space to write, then have to throw exception here to notify host to handle error manually
                        throw new IOException("There is not enough space on the disk.", (int)Win32ErrorCode.ERROR_DISK_FULL);
                    }

                    // The setter deletes the oldest files to match the new count.
                    TrailCount = newTrailCount;

                    return true;
                }
            }

            return false;
        }

        public string ArchiveExtension
        {
            get
            {
                return m_archiveExtension;
            }

            set
            {
                // Null or empty clears the extension, so the file patterns go back to
                // FileExtension.
                if (string.IsNullOrEmpty(value))
                {
                    m_archiveExtension = null;
                }
                else
                {
                    // A missing dot is added, so "zip" becomes ".zip".
                    if (!value.StartsWith(".", StringComparison.Ordinal))
                    {
                        value = "." + value;
                    }

                    m_archiveExtension = value;
                }
            }
        }
        /// <summary>
        /// The path of the file currently open. It is null for a short time while StartNewFile
        /// picks the next name.
        /// </summary>
        public string FilePathName { get; private set; }

        public int BufferSize
        {
            get
            {
                return m_bufferSize;
            }
        }


        #endregion

        /// <summary>
        /// Does not include zipOnTheFly, although InitializeProvider reads that attribute.
        /// </summary>
        protected override string[] GetSupportedAttributes()
        {
            return SupportedAttributes;
        }



        /// <summary>
        /// Runs once under SyncRoot: it reads the attributes, builds the name, allocates the
        /// encoding buffers, creates the mutex if needed and opens the first file. A call after
        /// success returns at once. Boolean.TryParse, Int32.TryParse and Enum.TryParse write their
        /// out argument even on failure, so an unparsable appendMode, trailCount, processSafe or
        /// zipOnTheFly value becomes false or 0, and an unparsable compressionLevel becomes the
        /// enum's zero value.
        /// </summary>
        protected internal override CtxTraceListener InitializeProvider(SettingGetterContext context, bool isListener)
        {
            if (context == null)
                throw new ArgumentNullException("context");

            lock (SyncRoot)
            {
                if (m_initialized)
                    return this;

                // base class initialization
                base.InitializeProvider(context, isListener);

                // workaround: cannot pass -AttributeName:false
                string value = context.GetAttribute(AppendModeAttribute);
                if (value != null)
                    Boolean.TryParse(value, out m_appendMode);

                value = context.GetAttribute(SizeLimitAttribute);
                if (value != null)
                {
                    long _sizeLimit;
                    // Megabytes are turned into bytes: "50" gives 52,428,800. A value of "0" or an
                    // unparsable value gives MaxSizeLimit, which means one undated file with no
                    // rotation.
                    m_sizeLimit = long.TryParse(value, out _sizeLimit) && (_sizeLimit != 0) ? Math.Min(_sizeLimit * 1024 * 1024, MaxSizeLimit) : MaxSizeLimit;
                }

                value = context.GetAttribute(TrailCountAttribute);
                if (value != null)
                    Int32.TryParse(value, out m_trailCount);

                // The base name is built only once. A name already set is kept.
                if (m_baseFileName == null)
                    BuildBaseFileName(context);

                bool processSafe = true;
                value = context.GetAttribute(ProcessSafeAttribute);
                if (value != null)
                    Boolean.TryParse(value, out processSafe);

                value = context.GetAttribute(BufferSizeAttribute);
                int newBufferSize;
                if (value != null && Int32.TryParse(value, out newBufferSize))
                {
                    // Values below 128 are raised to 128. A missing or unparsable value uses the
                    // 16 KiB default.
                    if (newBufferSize < 128)
                        newBufferSize = 128;

                    m_bufferSize = newBufferSize;
                }
                else
                {
                    m_bufferSize = DefaultBufferSize;
                }

                value = context.GetAttribute(CompressionLevelAttribute);
                if (value != null)
                {
                    Enum.TryParse(value, ignoreCase: true, out m_compressionLevel);
                }

                value = context.GetAttribute(ZipOnTheFlyAttribute);
                if (value != null)
                    bool.TryParse(value, out m_zipOnTheFly);

                // The encoder keeps state between calls. Every GetBytes call below passes flush
                // false, so a high surrogate at the end of one chunk is kept until the next one.
                m_encoder = s_encoding.GetEncoder();
                m_charBuffer = new char[m_bufferSize];
                m_byteBuffer = new byte[s_encoding.GetMaxByteCount(m_bufferSize)];
                // When m_charPos equals m_charLen, the buffer is full and WriteFile encodes it.
                m_charLen = m_bufferSize;

                lock (SyncRoot) // reentrant lock, so OK
                {
                    if (processSafe && (m_writeMutex == null))
                    {
                        // The mutex name comes from the full folder-plus-base path, so every
                        // process that logs to the same base path shares one mutex.
                        var writeMutex = OpenOrCreateMutex(BuildObjectName(Path.Combine(Path.GetFullPath(m_folderPath), m_baseFileName), "WriteMutex"));
                        Interlocked.Exchange(ref m_writeMutex, writeMutex);
                    }

                    try
                    {
                        // lock process wide
                        if (m_writeMutex != null)
                        {
                            // The mutex is held while a file is chosen and opened, so the
                            // processes agree on which dated file to append to.
                            m_writeMutex.WaitOne();
                        }

                        // then start the new file
                        StartNewFile(isInit: true);
                    }
                    catch (Exception _e)
                    {
                        TraceModules.System.TraceError(_e.ToString());
                        // The error is traced and then rethrown, so initialization fails for the
                        // caller. The finally block still releases the mutex.
                        throw;
                    }
                    finally
                    {
                        // unlock the process wide lock keeping it safe with null checks
                        if (m_writeMutex != null)
                        {
                            m_writeMutex.ReleaseMutex();
                        }
                    }
                }

                return this;
            }
        }

        /// <summary>
        /// Fills FileExtension, m_baseFileName and possibly m_folderPath. With a baseFilename
        /// attribute it takes the extension and path from it. Otherwise, if no name is set yet, it
        /// uses the default extension and the module name, then the last '\0'-separated part of
        /// Name, and finally "Log".
        /// </summary>
        internal void BuildBaseFileName(SettingGetterContext context)
        {
            string _baseFilename = context.GetAttribute(BaseFilenameAttribute);

            if (_baseFilename != null)
            {
                // The extension is taken before the placeholders are expanded, and it is given a
                // leading dot if missing.
                FileExtension = Path.GetExtension(_baseFilename);

                if (string.IsNullOrEmpty(FileExtension))
                {
                    FileExtension = DefaultFileExtension;
                }
                else if (!FileExtension.StartsWith(".", StringComparison.Ordinal))
                {
                    FileExtension = "." + FileExtension;
                }

                // For example, "{ProcessNameWithoutExtension}.txt" in a process "svc.exe" becomes
                // "svc", rooted at the entry assembly folder, which gives base name "svc" and
                // extension ".txt".
                var _fullname = ProcessBaseFileName(_baseFilename);
                m_baseFileName = Path.GetFileName(_fullname);
                var _fullpath = Path.GetDirectoryName(_fullname);

                // The folder is replaced only when the expanded name has a directory part.
                if (!string.IsNullOrEmpty(_fullpath))
                {
                    m_folderPath = _fullpath;
                }
            }
            else if (string.IsNullOrEmpty(m_baseFileName))
            {
                FileExtension = DefaultFileExtension;

                if (!string.IsNullOrWhiteSpace(m_moduleName))
                {
                    m_baseFileName = m_moduleName;
                }
                else
                {
                    // Only the text after the last '\0' in Name is used.
                    var _name = Name.Split('\0').LastOrDefault();
                    if (string.IsNullOrWhiteSpace(_name))
                    {
                        m_baseFileName = "Log";
                    }
                    else
                    {
                        m_baseFileName = _name;
                    }
                }
            }
        }

        /// <summary>
        /// Turns separators into the platform separator, replaces the {…} placeholders, removes a
        /// trailing FileExtension and roots relative paths at the entry assembly's folder. The
        /// result has no extension.
        /// </summary>
        private string ProcessBaseFileName(string baseFileName)
        {
            if (Os.IsWindows)
            {
                baseFileName = baseFileName.Replace('/', Path.DirectorySeparatorChar);
            }
            else
            {
                baseFileName = baseFileName.Replace('\\', Path.DirectorySeparatorChar);
            }

            var process = Process.GetCurrentProcess();
            var mainModule = process.MainModule;

            // A null m_moduleName removes the placeholder, because string.Replace with a null new
            // value deletes the matches.
            baseFileName = baseFileName.Replace("{ModuleName}", m_moduleName);
            baseFileName = baseFileName.Replace("{ProcessFolder}", Path.GetDirectoryName(mainModule.FileName));

            // When no entry assembly is available, the calling assembly is used instead.
            var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            var assemblyFolder = Path.GetDirectoryName(assembly.Location);

            baseFileName = baseFileName.Replace("{EntryAssemblyFolder}", assemblyFolder);
            baseFileName = baseFileName.Replace("{ProcessName}", mainModule.ModuleName);
            baseFileName = baseFileName.Replace("{ProcessNameWithoutExtension}", Path.GetFileNameWithoutExtension(mainModule.ModuleName));
            baseFileName = baseFileName.Replace("{ProcessId}", process.Id.ToString(InvariantCulture));

            // The AppDomain name is cleaned only when the placeholder is present. Invalid path
            // characters and ':' become '_', so "App:1" becomes "App_1".
            if (baseFileName.Contains("{AppDomain}"))
            {
                // replace characters that are not allowed in a path
                var invalidChars = new HashSet<char>(Path.GetInvalidPathChars()) { ':' };
                var appDomainName = AppDomain.CurrentDomain.FriendlyName.ToCharArray();

                for (int i = appDomainName.Length - 1; i >= 0; --i)
                {
                    if (invalidChars.Contains(appDomainName[i]))
                        appDomainName[i] = '_';
                }

                baseFileName = baseFileName.Replace("{AppDomain}", new string(appDomainName));
            }

            // The comparison ignores case, so "trace.LOG" loses ".log" and becomes "trace".
            if (!string.IsNullOrEmpty(FileExtension) && baseFileName.EndsWith(FileExtension, StringComparison.OrdinalIgnoreCase))
            {
                baseFileName = baseFileName.Substring(0, baseFileName.Length - FileExtension.Length);
            }

            // A relative path is rooted at the entry assembly folder, not at the current
            // directory.
            if (!Path.IsPathRooted(baseFileName))
            {
                baseFileName = Path.Combine(assemblyFolder, baseFileName);
            }

            return baseFileName;
        }

        /// <summary>
        /// Returns FilePathName of the first LogFileProvider in the collection, or null when there
        /// is none.
        /// </summary>
        public static string GetLogFile(TraceListenerCollection listeners)
        {
            if (listeners == null)
                throw new ArgumentNullException("listeners");

            foreach (TraceListener listener in listeners)
            {
                var provider = listener as LogFileProvider;
                if (provider != null)
                    return provider.FilePathName;
            }

            return null;
        }

        internal static readonly int ProcessIdInt = Process.GetCurrentProcess().Id;
        protected internal static readonly string ProcessId =
                Process.GetCurrentProcess().Id.ToString(InvariantCulture);
        /// <summary>
        /// Encoding.UTF8 has a BOM preamble, which OpenFile writes at the start of new files.
        /// </summary>
        protected static readonly Encoding s_encoding = Encoding.UTF8;

        #region static methods for complex initialization at construction time

        public static LogFileProvider Create(string name, string baseFileName = null,
                bool? appendMode = null, int? sizeLimit = null, int? trailCount = null,
                bool? processSafe = null, int? bufferSize = null, CompressionLevel? compressionLevel = null,
                bool? zipOnTheFly = null)
        {
            return Create<LogFileProvider>(() => new LogFileProvider(name), name, baseFileName,
                    appendMode, sizeLimit, trailCount, processSafe, bufferSize, compressionLevel,
                    zipOnTheFly);
        }

        /// <summary>
        /// If an instance is already registered under the name, it is returned and the arguments
        /// are ignored. Otherwise construct builds one, each non-null argument is turned into its
        /// invariant string under the matching attribute name, and the provider is initialized as a
        /// non-listener.
        /// </summary>
        protected static TProvider Create<TProvider>(ValueAction<TProvider> construct, string name,
                string baseFileName = null, bool? appendMode = null, int? sizeLimit = null, int? trailCount = null,
                bool? processSafe = null, int? bufferSize = null, CompressionLevel? compressionLevel = null,
                bool? zipOnTheFly = null,
                SettingGetter settingGetter = null)
                where TProvider : LogFileProvider
        {
            CtxTraceListener _instance;
            if (LookupInstance(name, out _instance))
                return (TProvider)_instance;

            if (construct == null)
                throw new ArgumentNullException("construct");

            var provider = construct();
            var settings = new SettingGetterContext(provider, settingGetter
                .With(BaseFilenameAttribute, baseFileName)
                .With(ProcessSafeAttribute, processSafe.HasValue ? processSafe.Value.ToString(InvariantCulture) : null)
                .With(AppendModeAttribute, appendMode.HasValue ? appendMode.Value.ToString(InvariantCulture) : null)
                .With(SizeLimitAttribute, sizeLimit.HasValue ? sizeLimit.Value.ToString(InvariantCulture) : null)
                .With(TrailCountAttribute, trailCount.HasValue ? trailCount.Value.ToString(InvariantCulture) : null)
                .With(BufferSizeAttribute, bufferSize.HasValue ? bufferSize.Value.ToString(InvariantCulture) : null)
                .With(CompressionLevelAttribute, compressionLevel.HasValue ? compressionLevel.Value.ToString() : null)
                .With(ZipOnTheFlyAttribute, zipOnTheFly.HasValue ? zipOnTheFly.Value.ToString(InvariantCulture) : null)
                );

            provider.InitializeProvider(settings, false);
            return provider;
        }

        #endregion

        #region construction

        public LogFileProvider() { }
        public LogFileProvider(string name) : base(name) { }
        #endregion

        #region DateTime

        /// <summary>
        /// These overloads stamp the line with DateTime.UtcNow and the module name, and format
        /// arguments with the invariant culture before writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Verbose", message);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Verbose", string.Format(InvariantCulture, format, args));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Information", message);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Information", string.Format(InvariantCulture, format, args));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Warning", message);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Warning", string.Format(InvariantCulture, format, args));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Error", message);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Error", string.Format(InvariantCulture, format, args));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit([CallerMemberName] string message = "")
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "EntryExit", message);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "EntryExit", string.Format(InvariantCulture, format, args));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Performance", message);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Performance", string.Format(InvariantCulture, format, args));
        }

        #endregion

        #region context

        /// <summary>
        /// These ITraceWriter methods use the caller's timestamp. threadId and cpu are not written
        /// to the line, and the context text goes into the metadata bracket.
        /// </summary>
        void ITraceWriter.TraceVerbose(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(time, m_moduleName, "Verbose", message, traceContext.InternalToString());
        }

        void ITraceWriter.TraceInformation(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(time, m_moduleName, "Information", message, traceContext.InternalToString());
        }

        void ITraceWriter.TraceWarning(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(time, m_moduleName, "Warning", message, traceContext.InternalToString());
        }

        void ITraceWriter.TraceError(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(time, m_moduleName, "Error", message, traceContext.InternalToString());
        }

        void ITraceWriter.TraceEntryExit(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(time, m_moduleName, "EntryExit", message, traceContext.InternalToString());
        }

        void ITraceWriter.TracePerformance(TC traceContext, string message, DateTime time, int threadId, int cpu)
        {
            InternalWrite(time, m_moduleName, "Performance", message, traceContext.InternalToString());
        }


        /// <summary>
        /// These overloads add traceContext.InternalToString() as the metadata bracket at the end
        /// of the line.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Verbose", message, traceContext.InternalToString());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Verbose", string.Format(InvariantCulture, format, args), traceContext.InternalToString());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Information", message, traceContext.InternalToString());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Information", string.Format(InvariantCulture, format, args), traceContext.InternalToString());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Warning", message, traceContext.InternalToString());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Warning", string.Format(InvariantCulture, format, args), traceContext.InternalToString());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Error", message, traceContext.InternalToString());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Error", string.Format(InvariantCulture, format, args), traceContext.InternalToString());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, [CallerMemberName] string message = "")
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "EntryExit", message, traceContext.InternalToString());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "EntryExit", string.Format(InvariantCulture, format, args), traceContext.InternalToString());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string message)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Performance", message, traceContext.InternalToString());
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TracePerformance(TC traceContext, string format, params object[] args)
        {
            InternalWrite(DateTime.UtcNow, m_moduleName, "Performance", string.Format(InvariantCulture, format, args), traceContext.InternalToString());
        }

        #endregion

        #region general purpose

        /// <summary>
        /// Both write paths serialize their work under SyncRoot; only the multi-process path also
        /// takes the mutex.
        /// </summary>
        public override bool IsThreadSafe { get { return (m_writeMutex != null); } }

        #endregion

        #region opened events

        /// <summary>
        /// Raised by StartNewFile after OpenFile returns. Reopening inside CloseAndReopen does not
        /// raise it.
        /// </summary>
        public event EventHandler<AfterFileOpenEventArgs> AfterFileOpen;

        protected virtual void OnAfterFileOpen(bool isNewFile)
        {
            // The handler is copied to a local first, so an unsubscribe between the check and the
            // call cannot leave a null delegate.
            var trackFileRotation = AfterFileOpen;
            if (trackFileRotation != null)
            {
                trackFileRotation(this, new AfterFileOpenEventArgs(FilePathName, isNewFile));
            }
        }

        /// <summary>
        /// Null until the first file is opened. After that it tells whether the last StartNewFile
        /// created an empty file.
        /// </summary>
        public bool? IsNewFile { get; private set; }

        #endregion

        #region file rotation

        /// <summary>
        /// Raised at the start of each rotation when a size limit is active, before the directory
        /// scan, so handlers can act on the older files. Exceptions from handlers are traced and
        /// ignored.
        /// </summary>
        public event EventHandler<EventArgs> ArchiveFile;

        protected virtual void OnArchiveFile()
        {
            var handler = this.ArchiveFile;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Closes the current stream and zip archive, and picks the next file. In rotation mode
        /// that is either the newest existing file, when reuse is allowed and it is under the
        /// limit, or a new date-stamped name after old files are pruned. Without rotation it is the
        /// fixed name. Returns whether the opened file was empty.
        /// </summary>
        protected virtual bool StartNewFile(bool isInit)
        {
            // In process-safe mode another process may already have started a new file, so reuse
            // of the newest file under the limit is always allowed.
            if (m_writeMutex != null)
                isInit = true;

            // close and reopen the file
            lock (SyncRoot)
            {
                // The entry stream is closed before the archive is disposed, so the archive is
                // finalized after the entry's data is complete.
                if (m_stream != null)
                {
                    try
                    {
                        m_stream.Close();
                    }
                    finally
                    {
                        m_stream = null;
                    }

                    if (m_zipArchive != null)
                    {
                        try
                        {
                            m_zipArchive.Dispose();
                        }
                        finally
                        {
                            m_zipArchive = null;
                        }
                    }
                }
            }

            bool isNewFile = false;
            try
            {
                lock (SyncRoot)
                {
                    // Creates the folder if it is missing, because it may have been deleted since
                    // initialization.
                    Directory.CreateDirectory(m_folderPath);

                    if (m_sizeLimit != MaxSizeLimit)
                    {
                        try
                        {
                            OnArchiveFile();
                        }
                        catch (Exception _e)
                        {
                            TraceModules.System.TraceError(_e.ToString());
                        }

                        var archiveExtension = ArchiveExtension ?? FileExtension;

                        string[] files = Directory.GetFiles(m_folderPath, m_baseFileName + ".????-??-??.??.??.*" + archiveExtension, SearchOption.TopDirectoryOnly);

                        int n;
                        // When the pattern does not match the current file, for example because an
                        // archive extension is set, the current file is added so it still counts
                        // toward ordering and pruning.
                        if (FilePathName != null && (-1 == Array.FindLastIndex(files, file => FilePathName.Equals(file, StringComparison.OrdinalIgnoreCase))))
                        {
                            n = files.Length;
                            Array.Resize(ref files, n + 1);
                            files[n] = FilePathName;
                        }

                        FilePathName = null;

                        if (files.Length > 0)
                        {
                            // sorts files in ascending datetime order
                            Array.Sort(files, StringComparer.CurrentCultureIgnoreCase);

                            // On reuse, the newest file is taken only if it exists and is below
                            // the limit. For example, a newest file of 40 MB with a 100 MB limit
                            // is appended to instead of starting a new one.
                            if (isInit)
                            {
                                var file = files[files.Length - 1];
                                var fileInfo = new FileInfo(file);
                                if (fileInfo.Exists && fileInfo.Length < m_sizeLimit)
                                {
                                    FilePathName = file;
                                }
                            }
                        }

                        // if continuing to write to previous most recent file, we don't have to delete, because we already counted it.
                        if (FilePathName == null)
                        {
                            // delete extra log files
                            for (int last = files.Length - m_trailCount, i = 0; i < last; i++)
                            {
                                // Deletes the oldest files.Length - trailCount files. For example,
                                // 4 files with a trail count of 2 deletes 2, so the new file makes
                                // 3. Failures are traced and skipped.
                                try
                                {
                                    File.Delete(files[i]);
                                }
                                catch (Exception _e)
                                {
                                    TraceModules.System.TraceError(_e.ToString());
                                }
                            }

                            // A UTC stamp to the second keeps the names unique and sortable by
                            // time.
                            var dateString = m_sizeLimit != MaxSizeLimit ? DateTime.UtcNow.ToString(".yyyy-MM-dd.HH.mm.ss", InvariantCulture) : string.Empty;
                            FilePathName = Path.Combine(m_folderPath, m_baseFileName) + dateString + FileExtension;

                            // if the filename matches an existing file exactly, rename the existing file to be more unique.
                            while (File.Exists(FilePathName))
                            {
                                // On a name clash, milliseconds are added and the loop tries again
                                // until no file with that name exists.
                                dateString = m_sizeLimit != MaxSizeLimit ?
									DateTime.UtcNow.ToString(".yyyy-MM-dd.HH.mm.ss.fff", InvariantCulture) : string.Empty;
                                FilePathName = Path.Combine(m_folderPath, m_baseFileName) + dateString + FileExtension;
                            }
                        }
                    }
                    else
                    {
                        // With no rotation, the same undated file is reopened every time.
                        FilePathName = Path.Combine(m_folderPath, m_baseFileName) + FileExtension;
                    }
                }
            }
            finally
            {
                // This sits in finally, so OpenFile is tried even when the pruning or naming steps
                // threw.
                IsNewFile = isNewFile = OpenFile();
                OnAfterFileOpen(isNewFile);
            }

            return isNewFile;
        }

        /// <summary>
        /// Opens FilePathName, or a .csv entry inside a .zip next to it, and writes the BOM when
        /// the file is new. It stores the stream in m_stream and returns whether the file is new.
        /// </summary>
        private bool OpenFile()
        {
            FileMode fileMode = m_appendMode ? FileMode.Append : FileMode.Create;

            // The FileOptions.WriteThrough option must be equal to FileOptions(FILE_FLAG_WRITE_THROUGH). This is critical to the security of CDF logs, used in cloud monitoring.
            // If this option is changed, the log file data may be saved temporarily in the OS cache without being written immediately to disk (default option). In the case of a reboot or crash the log file would be lost, erased, or corrupted.
            // Note: FileOptions.SequentialScan is the same as FILE_FLAG_SEQUENTIAL_SCAN
            var fileOptions = (m_writeMutex == null ? FileOptions.None : FileOptions.WriteThrough)
                    | FileOptions.SequentialScan;

            // WriteThrough is used only in process-safe mode. Otherwise the options are just
            // SequentialScan.
            Stream fileStream;

            // A plain file is used unless zip-on-the-fly is on and the compression level is not
            // NoCompression.
            if (m_compressionLevel == CompressionLevel.NoCompression || !m_zipOnTheFly)
            {
                fileStream = new FileStream(FilePathName, fileMode, FileAccess.Write, FileShare.ReadWrite, m_bufferSize, fileOptions);
            }
            else
            {
                // The archive takes FilePathName with a .zip extension, and the entry takes the
                // same name with .csv. FilePathName itself keeps the log extension.
                var zipFilePathName = Path.ChangeExtension(FilePathName, ".zip");
                var zipFileStream = new FileStream(zipFilePathName, m_appendMode ? FileMode.OpenOrCreate : FileMode.Create,
                        FileAccess.ReadWrite, FileShare.ReadWrite, m_bufferSize, FileOptions.None);
                // Update mode is used when appending, so an existing entry can be opened again.
                // Create mode starts an empty archive.
                m_zipArchive = new ZipArchive(zipFileStream, m_appendMode ? ZipArchiveMode.Update : ZipArchiveMode.Create);

                var csvFileName = Path.GetFileName(Path.ChangeExtension(FilePathName, ".csv"));
                // When appending, the existing entry is reused if there is one. Otherwise a new
                // entry is created with the configured compression level.
                fileStream = ((m_appendMode ? m_zipArchive.GetEntry(csvFileName) : null) ?? m_zipArchive.CreateEntry(csvFileName, m_compressionLevel)).Open();
            }

            // A zero length, or a stream that cannot seek, marks a new file. Only new files get the
            // UTF-8 preamble, so appending never puts a second BOM in the middle of a file.
            var isNewFile = !fileStream.CanSeek || fileStream.Length == 0;

            if (isNewFile)
            {
                // make a BOM and write it without encoding, so we can detect the encoding in the future
                var preamble = s_encoding.GetPreamble();
                fileStream.Write(preamble, 0, preamble.Length);

                fileStream.Flush();
            }
            else
            {
                // Existing content is kept and writes go after it.
                fileStream.Seek(0, SeekOrigin.End);
            }

            m_stream = fileStream;

            return isNewFile;
        }

        /// <summary>
        /// Flushes and closes the file, runs action while nothing holds the file open, and then
        /// reopens the same FilePathName if action returned true. If action returns false or
        /// throws, or the reopen fails, it starts a new file instead. Throws
        /// ObjectDisposedException when no stream is open.
        /// </summary>
        public bool CloseAndReopen(CloseAndReopenAction action)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            lock (SyncRoot)
            {
                if (m_stream == null)
                    throw new ObjectDisposedException(GetType().FullName, "File is already closed");

                bool succeeded = false;
                try
                {
                    FlushFile();

                    try
                    {
                        m_stream.Close();
                    }
                    finally
                    {
                        m_stream = null;
                    }

                    if (m_zipArchive != null)
                    {
                        try
                        {
                            m_zipArchive.Dispose();
                        }
                        finally
                        {
                            m_zipArchive = null;
                        }
                    }

                    // Anything action throws escapes after the finally block has rotated to a new
                    // file.
                    succeeded = action();
                }
                finally
                {
                    if (succeeded)
                    {
                        try
                        {
                            OpenFile();
                        }
                        catch (Exception _e)
                        {
                            TraceModules.System.TraceError(_e.ToString());
                            StartNewFile(isInit: false);
                        }
                    }
                    else
                    {
                        StartNewFile(isInit: false);
                    }
                }

                return succeeded;
            }
        }

        #endregion

        /// <summary>
        /// Initializes lazily on first use, then writes the line with the category's name and the
        /// current UTC time.
        /// </summary>
        public override void ListenerWrite(TraceEventCache eventCache, string source,
                TraceCategory traceCategory, string message)
        {
            InitializeListenerIfNeeded();
            InternalWrite(DateTime.UtcNow, m_moduleName, traceCategory.Name, message);
        }

        /// <summary>
        /// The timestamp is written as given, with no time-zone conversion. The plain overloads
        /// pass UtcNow, and the ITraceWriter methods pass the caller's time.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected internal void InternalWrite(DateTime time, string moduleName, string traceCategory,
                string message, string metadata = null)
        {
            // Output format is: [TimeStamp] [ModuleName] [TraceCategory] Message [Metadata] NewLine
            // Sample: [2014/07/16 15:04:09.3934524] [Clx] [Error] Lorem ipsum dolor sit amet, consectetur adipiscing elit. Metadata [TI(#2388, GetImplicitTraceContext, .\CDF_std_trace\src\FromObrotro\TraceContexts.cs)]

            const string TimestampFormat = "yyyy/MM/dd HH:mm:ss.fffffff";

            // A per-thread builder seeded with "[" and a capacity of 512. ReleaseLocalToString
            // below hands it back and returns the text.
            var sb = ThreadStaticStringBuilder.GetLocal("[", 512);
            // The timestamp has seven fractional digits in the invariant culture, so lines look
            // the same in every locale.
            sb.Append(time.ToString(TimestampFormat, InvariantCulture));
            sb.Append("] [");
            sb.Append(moduleName);
            sb.Append("] [");
            sb.Append(traceCategory);
            sb.Append("] ");
            sb.Append(message);

            // The metadata bracket appears only for calls that come with a trace context.
            if (metadata != null)
            {
                sb.Append(" [");
                sb.Append(metadata);
                sb.Append(']');
            }

            sb.Append(Environment.NewLine);

            WriteFile(ThreadStaticStringBuilder.ReleaseLocalToString(sb));
        }

        /// <summary>
        /// Appends one formatted line. Without the mutex, characters build up in m_charBuffer and
        /// reach the stream only when the buffer fills or the file rotates. With the mutex, every
        /// line is encoded, written and flushed while the mutex is held. IOExceptions other than
        /// disk-full, and all other errors, are traced rather than thrown.
        /// </summary>
        protected void WriteFile(string line)
        {
            try
            {
                // copy the line into m_charBuffer

                var charRemaining = line.Length;
                var charIndex = 0;

                // In single-process mode the bytes of a line may sit in the char buffer until
                // later writes fill it, or until Flush, CloseAndReopen or Dispose.
                if (m_writeMutex == null)
                {
                    lock (SyncRoot)
                    {
                    while (charRemaining > 0)
                    {
                        // When the buffer is full, all buffered characters are encoded and
                        // written, and the buffer is emptied.
                        if (m_charPos == m_charLen)
                        {
                            var bytesToWrite = m_encoder.GetBytes(m_charBuffer, 0, m_charPos, m_byteBuffer, 0, false);
                            m_charPos = 0;

                            if (bytesToWrite > 0)
                            {
                                m_stream.Write(m_byteBuffer, 0, bytesToWrite);
                            }
                        }

                        // Copies as much as fits. For example, with a buffer of 128 and 100 chars
                        // pending, a 60-char line copies 28, encodes the full 128, then copies the
                        // other 32, leaving 32 pending.
                        var charCount = m_charLen - m_charPos;
                        if (charCount > charRemaining)
                            charCount = charRemaining;

                        line.CopyTo(charIndex, m_charBuffer, m_charPos, charCount);
                        m_charPos += charCount;
                        charIndex += charCount;
                        charRemaining -= charCount;
                    }

                    // Characters still in m_charBuffer are not counted in m_stream.Length, so a
                    // file can pass the limit by up to one buffer before rotation.
                    if ((m_sizeLimit > 0) && (m_stream.Length >= m_sizeLimit))
                    {
                        // Pending characters are written into the old file first, so no buffered
                        // text moves into the new file.
                        if (m_charPos > 0)
                        {
                            int bytesToWrite = m_encoder.GetBytes(m_charBuffer, 0, m_charPos, m_byteBuffer, 0, false);
                            m_charPos = 0;
                            if (bytesToWrite > 0)
                            {
                                m_stream.Write(m_byteBuffer, 0, bytesToWrite);
                            }
                        }

                        StartNewFile(false);
                    }
                    }
                }
                else
                {
                    lock (SyncRoot) // reentrant lock, so OK
                    {
                        try
                        {
                            // The wait is inside the try block, so the finally block releases the
                            // mutex on every path out.
                            m_writeMutex.WaitOne();
                            // Another process may have appended since this stream last wrote, so
                            // the position is moved to the current end.
                            m_stream.Seek(0, SeekOrigin.End);

                            while (charRemaining > 0)
                            {
                                if (m_charPos == m_charLen)
                                {
                                    var bytesToWrite = m_encoder.GetBytes(m_charBuffer, 0, m_charPos, m_byteBuffer, 0, false);
                                    m_charPos = 0;

                                    if (bytesToWrite > 0)
                                    {
                                        m_stream.Write(m_byteBuffer, 0, bytesToWrite);
                                    }
                                }

                                var charCount = m_charLen - m_charPos;
                                if (charCount > charRemaining)
                                    charCount = charRemaining;

                                line.CopyTo(charIndex, m_charBuffer, m_charPos, charCount);
                                m_charPos += charCount;
                                charIndex += charCount;
                                charRemaining -= charCount;
                            }

                            // The whole line is encoded and written before the mutex is released,
                            // so lines from different processes do not interleave.
                            if (m_charPos > 0)
                            {
                                var bytesToWrite = m_encoder.GetBytes(m_charBuffer, 0, m_charPos, m_byteBuffer, 0, false);
                                m_charPos = 0;

                                if (bytesToWrite > 0)
                                {
                                    m_stream.Write(m_byteBuffer, 0, bytesToWrite);
                                }
                            }

                            // StartNewFile forces reuse in this mode, so after rotation this
                            // process may continue in a newer file that another process has
                            // already started.
                            if (m_stream.Length >= m_sizeLimit)
                            {
                                StartNewFile(false);
                            }
                            else
                            {
                                // it can do this asynchronously the next time the buffer fills up, but probably
                                // it is safer to finish this synchronously, since our caller expects this method
                                // to return in a shorter time than the next file rotation
                                m_stream.Flush();
                            }
                        }

                        finally
                        {
                            try
                            {
                                // A failed release is traced so that it does not replace an
                                // exception from the write.
                                m_writeMutex.ReleaseMutex();
                            }
                            catch (Exception _e)
                            {
                                TraceModules.System.TraceError(_e.ToString());
                            }
                        }
                    }
                }
            }

            catch (IOException _e)
            {
                if (!HandleIOException(_e))
                {
                    TraceModules.System.TraceError(_e.ToString());
                }
            }
            catch (Exception _e)
            {
                TraceModules.System.TraceError(_e.ToString());
            }
        }

        /// <summary>
        /// Writes any buffered characters and flushes. It does not lock SyncRoot itself; Flush,
        /// CloseAndReopen and Dispose call it while holding SyncRoot. In process-safe mode
        /// WriteFile leaves m_charPos at zero, so the second branch acts only after a write that
        /// stopped part-way.
        /// </summary>
        protected internal void FlushFile()
        {
            try
            {
                if (m_writeMutex == null)
                {
                    if (m_charPos > 0)
                    {
                        int bytesToWrite = m_encoder.GetBytes(m_charBuffer, 0, m_charPos, m_byteBuffer, 0, false);
                        m_charPos = 0;

                        if (bytesToWrite > 0)
                        {
                            m_stream.Write(m_byteBuffer, 0, bytesToWrite);
                            // The stream is flushed only when the encoder produced bytes.
                            m_stream.Flush();
                        }
                    }
                }
                else if (m_charPos > 0)
                {
                    try
                    {
                        m_writeMutex.WaitOne();
                        m_stream.Seek(0, SeekOrigin.End);
                        int bytesToWrite = m_encoder.GetBytes(m_charBuffer, 0, m_charPos, m_byteBuffer, 0, false);
                        m_charPos = 0;

                        if (bytesToWrite > 0)
                        {
                            m_stream.Write(m_byteBuffer, 0, bytesToWrite);
                            m_stream.Flush();
                        }

                    }
                    finally
                    {
                        m_writeMutex.ReleaseMutex();
                    }
                }
            }
            catch (IOException _e)
            {
                if (!HandleIOException(_e))
                {
                    TraceModules.System.TraceError(_e.ToString());
                }
            }
            catch (Exception _e)
            {
                TraceModules.System.TraceError(_e.ToString());
            }
        }

        /// <summary>
        /// Returns true for any disk-full IOException, whether or not the trail count changed, so
        /// the callers skip tracing it. An HRESULT built from a Win32 code holds that code in its
        /// low 16 bits, which is why the mask is applied.
        /// </summary>
        protected bool HandleIOException(IOException ioException)
        {
            if ((ioException != null) && ((ioException.HResult & 0xFFFF) == (int)Win32ErrorCode.ERROR_DISK_FULL))
            {
                if (CheckAvailableFreeSpace())
                {
                    TraceModules.System.TraceWarning("CdfCaptureService.ArchiverThread - Lowered TrailCount to: {0}", TrailCount);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs lazy initialization and then flushes under SyncRoot. Errors are traced and not
        /// rethrown.
        /// </summary>
        public override void Flush()
        {
            try
            {
                lock (SyncRoot)
                {
                    InitializeListenerIfNeeded();

                    FlushFile();
                }
            }
            catch (Exception _e)
            {
                TraceModules.System.TraceError(_e.ToString());
            }
        }

        /// <summary>
        /// Opens the named mutex if it exists and otherwise creates it without taking ownership. If
        /// another process creates it in between, the constructor opens that one instead.
        /// </summary>
        private static Mutex OpenOrCreateMutex(string mutexName)
        {
            Mutex mutex;
            if (!Mutex.TryOpenExisting(mutexName, out mutex))
            {
                bool createdNew;
                mutex = new Mutex(false, mutexName, out createdNew);
            }

            return mutex;
        }

        /// <summary>
        /// This is a relative path with a backslash separator, resolved against the current
        /// directory.
        /// </summary>
        private static string DefaultFolderPath { get { return Path.GetFullPath(".\\Logs"); } }

        /// <summary>
        /// Turns every directory separator into '_' and adds "_" plus the suffix, because a
        /// backslash in a Windows object name marks a namespace prefix. For example, "C:\Logs\App"
        /// with "WriteMutex" becomes "C:_Logs_App_WriteMutex".
        /// </summary>
        private static string BuildObjectName(string filePathName, string objectSuffix)
        {
            var sb = ThreadStaticStringBuilder.GetLocal(filePathName, filePathName.Length + objectSuffix.Length + 1);

            for (int i = filePathName.Length - 1; i >= 0; --i)
            {
                if (sb[i] == Path.DirectorySeparatorChar)
                    sb[i] = '_';
            }

            sb.Append('_');
            sb.Append(objectSuffix);
            return ThreadStaticStringBuilder.ReleaseLocalToString(sb);
        }

        /// <summary>
        /// Under SyncRoot and only once: flushes buffered text, closes the stream and then the zip
        /// archive, and closes the mutex. Each step's failure is traced, so the remaining steps and
        /// base.Dispose still run.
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
                            if (m_stream != null)
                            {
                                FlushFile();
                                try
                                {
                                    m_stream.Close();
                                }
                                finally
                                {
                                    m_stream = null;
                                }

                                if (m_zipArchive != null)
                                {
                                    try
                                    {
                                        m_zipArchive.Dispose();
                                    }
                                    finally
                                    {
                                        m_zipArchive = null;
                                    }
                                }
                            }
                        }
                        catch (Exception _e)
                        {
                            TraceModules.System.TraceError(_e.ToString());
                        }

                        try
                        {
                            if (m_writeMutex != null)
                            {
                                try
                                {
                                    m_writeMutex.Close();
                                }
                                finally
                                {
                                    m_writeMutex = null;
                                }
                            }
                        }
                        catch (Exception _e)
                        {
                            TraceModules.System.TraceError(_e.ToString());
                        }
                    }
                }
            }

            base.Dispose(disposing);
        }

        #region installable providers

        /// <summary>
        /// Creates the log folder at install time so it exists before the first write.
        /// </summary>
        protected internal override void Install(IInstallerLogger logger)
        {
            base.Install(logger);
            Directory.CreateDirectory(m_folderPath);
        }

        protected internal override void Uninstall(IInstallerLogger logger)
        {
            base.Uninstall(logger);
            DeleteAllLogFiles();
        }

        /// <summary>
        /// Disposes first so the open file is released, then deletes the dated files that use
        /// FileExtension, which leaves archive-extension files alone. Finally it removes the
        /// folder. Directory.Delete fails on a folder that is not empty, and that failure is
        /// traced.
        /// </summary>
        private void DeleteAllLogFiles()
        {
            Dispose();
            foreach (string file in Directory.GetFiles(m_folderPath, m_baseFileName + ".????-??-??.??.??.*" + FileExtension, SearchOption.TopDirectoryOnly))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception _e)
                {
                    TraceModules.System.TraceError(_e.ToString());
                }
            }

            try
            {
                Directory.Delete(m_folderPath);
            }
            catch (Exception _e)
            {
                TraceModules.System.TraceError(_e.ToString());
            }
        }
        #endregion
    }
}
