/*
 * Per-module static trace front ends. Each closed generic type, one per installer type, keeps its
 * own provider, category filter and context modifier in static fields, because C# gives every
 * closed generic type its own copy of its statics. On each trace call the code tests the category
 * bit against the filter, passes the trace context through the modifier, and drops the call if the
 * modifier returns null; otherwise it forwards to the provider. The provider reports filter
 * changes back through ChangeCategoryFilter, which stores the new filter and raises
 * CategoryFilterChanged. The debug variant is compiled under DEBUG instead of TRACE, and its
 * tracker-returning methods always return null.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Threading;
using System.Security;
using JetBrains.Annotations;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// TraceModuleEx&lt;A&gt; and TraceModuleEx&lt;B&gt; share no state, so changing one module's
    /// provider or filter leaves the others alone. The void trace methods carry
    /// Conditional("TRACE"), so call sites compiled without TRACE drop them along with their
    /// argument evaluation. The tracker-returning methods are not conditional, since a method that
    /// returns a value cannot be.
    /// </summary>
    [CLSCompliant(false)]
    public class TraceModuleEx<TInstaller> where TInstaller : TraceModuleInstaller
    {
        /// <summary>
        /// Starts at All, so every category passes until a provider narrows it through
        /// ChangeCategoryFilter.
        /// </summary>
        private static TraceCategoryIds s_categoryFilter = TraceCategoryIds.All;
        /// <summary>
        /// Stays null until the static constructor sets it (only when
        /// InitStaticTraceModuleProviders is true) or until TraceProvider is assigned. Trace
        /// methods use it without a null check once the category bit and the modifier let the call
        /// through.
        /// </summary>
        private static ITraceProvider s_provider;
        /// <summary>
        /// Never null, because the TcModifier setter turns null into NullTcModifier.Singleton, so
        /// every trace path can call ModifyTc unconditionally.
        /// </summary>
        private static ITcModifier s_tcModifier = NullTcModifier.Singleton;
        /// <summary>
        /// Copied from the first provider by SetProvider. The TraceProvider setter uses this value
        /// and s_moduleGuid when it rebuilds a provider after null is assigned.
        /// </summary>
        private static string s_moduleName;
        private static string s_moduleGuid;
        /// <summary>
        /// Returns the current filter. It is a snapshot, and a later provider callback can replace
        /// it.
        /// </summary>
        public static TraceCategoryIds CategoryFilter => s_categoryFilter;

        /// <summary>
        /// Swapping the provider also moves the filter-change callback from the old listener to the
        /// new one, so only the active provider can change this module's filter.
        /// </summary>
        public static ITraceProvider TraceProvider
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return s_provider;
            }
            set
            {
                // Assigning null does not switch tracing off. It asks the factory for a fresh
                // provider built from the stored module name and guid, with ChangeCategoryFilter
                // as its callback.
                if (value == null)
                {
                    var p = TraceProviderFactory.CreateProvider(s_moduleName, s_moduleGuid, ChangeCategoryFilter);
                    Interlocked.Exchange(ref s_provider, p);
                }
                else
                {
                    // Detaching first keeps a replaced listener from changing this module's filter
                    // after it is gone.
                    var oldListener = s_provider as CtxTraceListener;
                    if (oldListener != null)
                        oldListener.SetChangeCategoryFilterCallback(null);

                    // Only providers that are a CtxTraceListener get the callback here. Any other
                    // provider assigned this way cannot change s_categoryFilter through this
                    // setter.
                    var newListener = value as CtxTraceListener;
                    if (newListener != null)
                        newListener.SetChangeCategoryFilterCallback(ChangeCategoryFilter);

                    // The exchange makes the new reference visible atomically. A trace call on
                    // another thread that already read the old provider finishes against that old
                    // one.
                    Interlocked.Exchange(ref s_provider, value);
                }
            }
        }

        public static ITcModifier TcModifier
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return s_tcModifier;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // A null assignment restores the pass-through modifier and so re-enables every
                // context.
                s_tcModifier = value ?? NullTcModifier.Singleton;
            }
        }

        /// <summary>
        /// Raised with a null sender, since the state is static and no instance exists.
        /// </summary>
        public static event EventHandler<CategoryFilterChangedEventArgs> CategoryFilterChanged;

        /// <summary>
        /// The forwarder receives the provider that is current at this call. Replacing
        /// TraceProvider later does not change the object already handed to it.
        /// </summary>
        public static ITraceProvider NewAppDomainForwarder()
        {
            return new AppDomainForwarder(s_provider);
        }

        /// <summary>
        /// Protected, so derived module types can inherit the static members without this class
        /// ever being created directly.
        /// </summary>
        protected TraceModuleEx() { }

        /// <summary>
        /// Runs once per closed type, before its first static member is used. If the factory flag
        /// is false, s_provider, s_moduleName and s_moduleGuid stay null until TraceProvider is
        /// assigned.
        /// </summary>
        static TraceModuleEx()
        {
            if (TraceProviderFactory.InitStaticTraceModuleProviders)
            {
                // Passes typeof(TInstaller), so the factory builds a provider for this module's
                // installer and registers ChangeCategoryFilter as its filter callback.
                SetProvider(TraceProviderFactory.CreateProvider(typeof(TInstaller), ChangeCategoryFilter));
            }
        }

        /// <summary>
        /// Requires a non-null provider, because it reads ModuleName and ModuleGuid from it
        /// straight away.
        /// </summary>
        private static void SetProvider(ITraceProvider provider)
        {
            s_provider = provider;
            s_moduleName = s_provider.ModuleName;
            s_moduleGuid = s_provider.ModuleGuid;
        }

        /// <summary>
        /// Callback through which the provider pushes a new filter. With a non-null provider it
        /// records the old value and raises the event. For example, going from All to Error|Warning
        /// raises (All, Error|Warning), and every later TraceVerbose returns at its bit test. With
        /// a null provider the filter is updated and no event is raised.
        /// </summary>
        private static void ChangeCategoryFilter(ITraceProvider provider, TraceCategoryIds categoryFilter)
        {
            if (provider != null)
            {
                var old = s_categoryFilter;
                s_categoryFilter = categoryFilter;
                OnCategoryFilterChanged(old, categoryFilter);
            }
            else
                s_categoryFilter = categoryFilter;
        }

        /// <summary>
        /// The null-conditional invoke makes this a no-op when nothing has subscribed.
        /// </summary>
        private static void OnCategoryFilterChanged(TraceCategoryIds oldCategoryFilter, TraceCategoryIds newCategoryFilter)
        {
            CategoryFilterChanged?.Invoke(null, new CategoryFilterChangedEventArgs(oldCategoryFilter, newCategoryFilter));
        }

        /// <summary>
        /// With the filter at Error|Warning, the Verbose test yields 0 and the call returns before
        /// the modifier runs. The modifier may swap in another context, or return null to suppress
        /// this one message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("message")]
        public static void TraceVerbose(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                // The context is rebound to the modifier's result, so the provider sees the
                // modified context, not the caller's.
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceVerbose(traceContext, message);
            }
        }

        /// <summary>
        /// Format and args go to the provider unformatted, so any formatting cost falls on the
        /// provider and only after the filter and modifier let the call through.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("format")]
        public static void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceVerbose(traceContext, format, args);
            }
        }

        /// <summary>
        /// Same gate as the Verbose methods, but on the Information bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("message")]
        public static void TraceInformation(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceInformation(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("format")]
        public static void TraceInformation(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceInformation(traceContext, format, args);
            }
        }

        /// <summary>
        /// Gated on the Warning bit, with the same modifier step.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("message")]
        public static void TraceWarning(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceWarning(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("format")]
        public static void TraceWarning(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceWarning(traceContext, format, args);
            }
        }

        /// <summary>
        /// Gated on the Error bit. Clearing that bit in the filter silences errors for this module
        /// as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("message")]
        public static void TraceError(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceError(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("format")]
        public static void TraceError(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceError(traceContext, format, args);
            }
        }

        /// <summary>
        /// When message is omitted, CallerMemberName fills in the calling member's name, so
        /// TraceEntry(tc) called from Save writes "Enter: Save".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        public static void TraceEntry(TC traceContext, [CallerMemberName] string message = "")
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Enter: " + message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("format")]
        public static void TraceEntry(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Enter: " + format, args);
            }
        }

        /// <summary>
        /// Writes an "Exit: " line with no matching tracker. Pairing it with TraceEntry is left to
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("TRACE")]
        [StringFormatMethod("message")]
        public static void TraceExit(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Exit: " + message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [StringFormatMethod("format")]
        [Conditional("TRACE")]
        public static void TraceExit(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Exit: " + format, args);
            }
        }

        /// <summary>
        /// Writes the Enter line at once and returns a tracker holding the provider, the context
        /// and the message. It returns null when EntryExit is off or the modifier suppresses the
        /// context, so callers must accept a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EntryExitTracker TraceEntryExit(TC traceContext, [CallerMemberName] string message = "")
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext == null)
                    return null;
                s_provider.TraceEntryExit(traceContext, "Enter: " + message);
                // The tracker captures s_provider as it is now, so a provider swap before the
                // tracker finishes does not redirect its output.
                return new TraceProviderEntryExit(s_provider, traceContext, message);
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EntryExitTracker TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                // Unlike the TraceEntry overloads, this one formats eagerly with the invariant
                // culture, so the Enter line and the tracker share one finished string. Formatting
                // runs before the modifier, so its cost is paid even when the modifier then
                // returns null.
                string message = string.Format(CultureInfo.InvariantCulture, format, args);
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext == null)
                    return null;
                s_provider.TraceEntryExit(traceContext, "Enter: " + message);
                return new TraceProviderEntryExit(s_provider, traceContext, message);
            }
            return null;
        }

        /// <summary>
        /// Gated on the Performance bit. Nothing is written here; it only builds a
        /// TraceProviderStopwatch bound to the current provider and context, and returns null when
        /// the call is filtered or suppressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PerformanceTracker TracePerformance(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Performance) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext == null)
                    return null;

                return new TraceProviderStopwatch(s_provider, traceContext, message);
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PerformanceTracker TracePerformance(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Performance) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext == null)
                    return null;

                // Format and args are handed to the stopwatch unformatted, unlike the eager
                // formatting in TraceEntryExit.
                return new TraceProviderStopwatch(s_provider, traceContext, format, args);
            }
            return null;
        }

        /// <summary>
        /// Takes a PostStopAction instead of a message and passes it straight to the stopwatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PerformanceTracker TracePerformance(TC traceContext, PostStopAction postStopAction)
        {
            if ((s_categoryFilter & TraceCategoryIds.Performance) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext == null)
                    return null;

                return new TraceProviderStopwatch(s_provider, traceContext, postStopAction);
            }
            return null;
        }
    }

    /// <summary>
    /// Mirrors TraceModuleEx, with the same per-closed-type static state, provider swap and filter
    /// callback. Its void trace methods are conditional on DEBUG, and its installer must derive
    /// from DebugTraceModuleInstaller.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1018:MarkAttributesWithAttributeUsage", Justification = "not an attribute")]
    public class DebugTraceModuleEx<TInstaller> where TInstaller : DebugTraceModuleInstaller
    {
        /// <summary>
        /// Separate from TraceModuleEx's filter. Each closed DebugTraceModuleEx type starts at All
        /// and is narrowed only by its own provider's callback.
        /// </summary>
        private static TraceCategoryIds s_categoryFilter = TraceCategoryIds.All;
        private static ITraceProvider s_provider;
        private static ITcModifier s_tcModifier = NullTcModifier.Singleton;
        private static string s_moduleName;
        private static string s_moduleGuid;
        public static TraceCategoryIds CategoryFilter => s_categoryFilter;

        public static ITraceProvider TraceProvider
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return s_provider;
            }
            // Same swap rules as TraceModuleEx.TraceProvider: null rebuilds from the stored name
            // and guid, and the filter callback moves to the new CtxTraceListener.
            set
            {
                if (value == null)
                {
                    var p = TraceProviderFactory.CreateProvider(s_moduleName, s_moduleGuid, ChangeCategoryFilter);
                    Interlocked.Exchange(ref s_provider, p);
                }
                else
                {
                    var oldListener = s_provider as CtxTraceListener;
                    if (oldListener != null)
                        oldListener.SetChangeCategoryFilterCallback(null);

                    var newListener = value as CtxTraceListener;
                    if (newListener != null)
                        newListener.SetChangeCategoryFilterCallback(ChangeCategoryFilter);

                    Interlocked.Exchange(ref s_provider, value);
                }
            }
        }

        public static ITcModifier TcModifier
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return s_tcModifier;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                s_tcModifier = value ?? NullTcModifier.Singleton;
            }
        }

        public static event EventHandler<CategoryFilterChangedEventArgs> CategoryFilterChanged;

        public static ITraceProvider NewAppDomainForwarder()
        {
            return new AppDomainForwarder(s_provider);
        }

        protected DebugTraceModuleEx() { }

        /// <summary>
        /// Runs once per closed debug type. If the factory flag is off, the provider stays null
        /// until TraceProvider is assigned.
        /// </summary>
        static DebugTraceModuleEx()
        {
            if (TraceProviderFactory.InitStaticTraceModuleProviders)
            {
                SetProvider(TraceProviderFactory.CreateProvider(typeof(TInstaller), ChangeCategoryFilter));
            }
        }

        private static void SetProvider(ITraceProvider provider)
        {
            s_provider = provider;
            s_moduleName = s_provider.ModuleName;
            s_moduleGuid = s_provider.ModuleGuid;
        }

        /// <summary>
        /// Same filter update as TraceModuleEx.ChangeCategoryFilter, raising this type's own
        /// CategoryFilterChanged event.
        /// </summary>
        private static void ChangeCategoryFilter(ITraceProvider provider, TraceCategoryIds categoryFilter)
        {
            if (provider != null)
            {
                var old = s_categoryFilter;
                s_categoryFilter = categoryFilter;
                OnCategoryFilterChanged(old, categoryFilter);
            }
            else
                s_categoryFilter = categoryFilter;
        }

        private static void OnCategoryFilterChanged(TraceCategoryIds oldCategoryFilter, TraceCategoryIds newCategoryFilter)
        {
            CategoryFilterChanged?.Invoke(null, new CategoryFilterChangedEventArgs(oldCategoryFilter, newCategoryFilter));
        }

        /// <summary>
        /// Compiled out at call sites without DEBUG. When compiled in, it goes through the same
        /// filter and modifier steps as the TRACE version.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("message")]
        public static void TraceVerbose(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceVerbose(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("format")]
        public static void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceVerbose(traceContext, format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("message")]
        public static void TraceInformation(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceInformation(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("format")]
        public static void TraceInformation(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceInformation(traceContext, format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("message")]
        public static void TraceWarning(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceWarning(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("format")]
        public static void TraceWarning(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceWarning(traceContext, format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("message")]
        public static void TraceError(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceError(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("format")]
        public static void TraceError(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceError(traceContext, format, args);
            }
        }

        /// <summary>
        /// CallerMemberName supplies the caller's name, as in the TRACE version.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public static void TraceEntry(TC traceContext, [CallerMemberName] string message = "")
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Enter: " + message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("format")]
        public static void TraceEntry(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Enter: " + format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        [StringFormatMethod("message")]
        public static void TraceExit(TC traceContext, string message)
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Exit: " + message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [StringFormatMethod("format")]
        [Conditional("DEBUG")]
        public static void TraceExit(TC traceContext, string format, params object[] args)
        {
            if ((s_categoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = s_tcModifier.ModifyTc(traceContext);
                if (traceContext != null)
                    s_provider.TraceEntryExit(traceContext, "Exit: " + format, args);
            }
        }

        /// <summary>
        /// Always returns null, whatever the filter or build symbols say. No Enter line is written
        /// and message is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EntryExitTracker TraceEntryExit(TC traceContext, [CallerMemberName] string message = "")
        {
            return null;
        }

        /// <summary>
        /// Always null, so the format is never evaluated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EntryExitTracker TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            return null;
        }

        /// <summary>
        /// Always null, so no stopwatch is created and no timing is recorded.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PerformanceTracker TracePerformance(TC traceContext, string message)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PerformanceTracker TracePerformance(TC traceContext, string format, params object[] args)
        {
            return null;
        }

        /// <summary>
        /// Always null, so postStopAction is never run by this module.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PerformanceTracker TracePerformance(TC traceContext, PostStopAction postStopAction)
        {
            return null;
        }
    }

    /// <summary>
    /// Default modifier for both module classes. It returns the context unchanged, so every
    /// non-null context reaches the provider. One shared Singleton serves all modules, since it
    /// holds no state.
    /// </summary>
    sealed class NullTcModifier : ITcModifier
    {
        public static readonly NullTcModifier Singleton = new NullTcModifier();
        public TC ModifyTc(TC traceContext)
        {
            return traceContext;
        }
    }
}
