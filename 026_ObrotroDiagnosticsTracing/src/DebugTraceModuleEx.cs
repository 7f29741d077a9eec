/*
 * Forwards debug-build trace calls to an ITraceProvider after two checks: the category filter must
 * allow the category, and the TcModifier must not return a null context. Every void trace method
 * carries Conditional("DEBUG"), so call sites compiled without DEBUG drop the whole call,
 * including evaluation of its arguments. The category filter never leaves its initial value,
 * because the callback that providers would invoke to change it does nothing. The methods that
 * return trackers always return null. The TraceProvider setter swaps providers atomically and
 * moves the category-filter callback from the old CtxTraceListener to the new one.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

using Obrotro.Diagnostics.Private.Tracing;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// A category filter starts at All, and no code here ever writes it again. As a result, whether
    /// a DEBUG call reaches m_provider depends only on what the TcModifier returns.
    /// </summary>
    public class DebugTraceModuleEx
    {
        /// <summary>
        /// Only OnCategoryFilterChanged raises this event, and nothing in this class calls it, so
        /// subscribers are notified only when a derived class calls it.
        /// </summary>
        public event EventHandler<CategoryFilterChangedEventArgs> CategoryFilterChanged;

        /// <summary>
        /// Returns a provider for use in another AppDomain.
        /// </summary>
        public ITraceProvider NewAppDomainForwarder()
        {
            // Debug module has zero overhead
            return new NullProvider();
        }

        /// <summary>
        /// Starts as the shared no-op modifier, and the TcModifier setter puts it back in place of
        /// null, so trace methods call ModifyTc without checking for null.
        /// </summary>
        private ITcModifier m_tcModifier = NullTcModifier.Singleton;
        /// <summary>
        /// The only write to this field is this initializer, because ChangeCategoryFilter ignores
        /// its arguments; CategoryFilter therefore reports All for the object's whole lifetime.
        /// </summary>
        private TraceCategoryIds m_categoryFilter = TraceCategoryIds.All;

        /// <summary>
        /// ctors required by AppDomain.CreateInstance
        /// </summary>
        public DebugTraceModuleEx()
        {
            // No constructor gives these fields any other value, so a null assignment to
            // TraceProvider always asks the factory for a provider with no module name and no
            // module guid.
            m_moduleGuid = null;
            m_moduleName = null;
        }

        /// <summary>
        /// Constructor arguments other than a setting getter or a provider are discarded, so
        /// m_provider stays null until TraceProvider is assigned.
        /// </summary>
        public DebugTraceModuleEx(Type traceModuleInstallerType)
        {
        }

        /// <summary>
        /// The setting getter is stored only so that the null branch of the TraceProvider setter
        /// can pass it to TraceProviderFactory; the field is readonly, so only constructors can set
        /// it.
        /// </summary>
        public DebugTraceModuleEx(Type traceModuleInstallerType, SettingGetter settingGetter)
        {
            m_settingGetter = settingGetter;
        }

        public DebugTraceModuleEx(string moduleName)
        {
        }

        public DebugTraceModuleEx(string moduleName, SettingGetter settingGetter)
        {
            m_settingGetter = settingGetter;
        }

        public DebugTraceModuleEx(string moduleName, string moduleGuid)
        {
        }

        public DebugTraceModuleEx(string moduleName, string moduleGuid, SettingGetter settingGetter)
        {
            m_settingGetter = settingGetter;
        }

        /// <summary>
        /// The provider argument is used until TraceProvider is assigned.
        /// </summary>
        public DebugTraceModuleEx(ITraceProvider provider)
        {
            // Debug module has zero overhead
            m_provider = provider;
        }

        /// <summary>
        /// Passed as the filter-change callback to TraceProviderFactory and to each
        /// CtxTraceListener. The empty body drops every filter change a provider reports, which is
        /// why CategoryFilter stays at All.
        /// </summary>
        private void ChangeCategoryFilter(
            ITraceProvider   provider,
            TraceCategoryIds categoryFilter)
        {
            // Debug module has zero overhead
        }

        protected virtual void OnCategoryFilterChanged(
            TraceCategoryIds oldCategoryFilter,
            TraceCategoryIds newCategoryFilter)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null test and the call cannot turn the call into a null invocation.
            var handler = CategoryFilterChanged;

            if (handler != null)
            {
                handler(
                    this,
                    new CategoryFilterChangedEventArgs(oldCategoryFilter, newCategoryFilter));
            }
        }

        /// <summary>
        /// The getter returns the field as it stands, so it can be null until a provider is
        /// supplied, either by the ITraceProvider constructor or by this setter.
        /// </summary>
        public ITraceProvider TraceProvider
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return m_provider; }

            set
            {
                // A null assignment is not stored as null: the factory builds a provider from the
                // stored name, guid and setting getter, with ChangeCategoryFilter as its callback.
                if (value == null)
                {
                    ITraceProvider nullProvider = TraceProviderFactory.CreateProvider(
                        m_moduleName,
                        m_moduleGuid,
                        ChangeCategoryFilter, 
                        m_settingGetter,
                        null);

                    // Interlocked.Exchange publishes the new reference atomically, so a thread
                    // reading m_provider concurrently sees either the old provider or the new one.
                    Interlocked.Exchange(ref m_provider, nullProvider);
                }
                else
                {
                    {
                        // Detaching the callback from the outgoing listener first stops it from
                        // reporting filter changes to this module once it has been replaced.
                        var currentProvider = m_provider as CtxTraceListener;
                        if (currentProvider != null)
                        {
                            currentProvider.SetChangeCategoryFilterCallback(null);
                        }
                    }

                    {
                        var newProvider = value as CtxTraceListener;
                        if (newProvider != null)
                        {
                            // The incoming listener gets the callback before it becomes visible
                            // through m_provider, so it is already wired when the first trace call
                            // reaches it.
                            newProvider.SetChangeCategoryFilterCallback(ChangeCategoryFilter);
                        }
                    }

                    Interlocked.Exchange(ref m_provider, value);
                }
            } 
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), a call compiled without DEBUG is removed entirely, so
        /// the message is never built. When the call does run, a bitwise AND with CategoryFilter
        /// that is nonzero means the Verbose category is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceVerbose(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                // The modifier may return a replacement context or null. A null result means the
                // caller's context is filtered out, and nothing is written.
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceVerbose(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceVerbose(traceContext, format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceInformation(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceInformation(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceInformation(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceInformation(traceContext, format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceWarning(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceWarning(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceWarning(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceWarning(traceContext, format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceError(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceError(traceContext, message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceError(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceError(traceContext, format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceEntry(TC traceContext, [CallerMemberName] string message = "")
        {
            // CallerMemberName fills message with the calling member's name, so a call from a
            // method named Save with no message writes "Enter: Save".
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceEntryExit(traceContext, "Enter: " + message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceEntry(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                // The prefix is joined to the format string itself, so "{0} items" with args {3}
                // reaches the provider as "Enter: {0} items" and is formatted there as "Enter: 3
                // items".
                if (traceContext != null)
                    m_provider.TraceEntryExit(traceContext, "Enter: " + format, args);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceExit(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                // Uses the same provider method as TraceEntry; only the "Exit: " prefix tells an
                // exit line apart from an entry line.
                if (traceContext != null)
                    m_provider.TraceEntryExit(traceContext, "Exit: " + message);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Conditional("DEBUG")]
        public void TraceExit(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceEntryExit(traceContext, "Exit: " + format, args);
            }
        }

        /// <summary>
        /// Not marked Conditional because that attribute is allowed only on void methods. This
        /// method runs in every build and always returns null, so callers have to handle a null
        /// tracker.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EntryExitTracker TraceEntryExit(TC traceContext, [CallerMemberName] string message = "")
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EntryExitTracker TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public PerformanceTracker TracePerformance(TC traceContext, string message)
        {
            // Like the tracker-returning entry/exit overloads, every TracePerformance overload
            // here returns null without checking the filter or the modifier.
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public PerformanceTracker TracePerformance(TC traceContext, string format, params object[] args)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public PerformanceTracker TracePerformance(TC traceContext, PostStopAction postStopAction)
        {
            return null;
        }
        /// <summary>
        /// Read by every trace method before forwarding; here it always yields All.
        /// </summary>
        public TraceCategoryIds CategoryFilter
        {
            get { return m_categoryFilter; }
        }

        public ITcModifier TcModifier
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return m_tcModifier; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { m_tcModifier = value ?? NullTcModifier.Singleton; }
        }

        /// <summary>
        /// Written by the ITraceProvider constructor and by the TraceProvider setter; the setter
        /// replaces it with Interlocked.Exchange.
        /// </summary>
        ITraceProvider m_provider;
        string m_moduleName, m_moduleGuid;
        /// <summary>
        /// Stays null unless a constructor that takes a SettingGetter was used; in that case null
        /// is what the factory receives on a null TraceProvider assignment.
        /// </summary>
        private readonly SettingGetter m_settingGetter;
    }
}
