/*
 * Forwards trace calls to an ITraceProvider after two checks: the category filter must allow the
 * category, and the TcModifier must not return a null context. Constructors build the provider
 * through TraceProviderFactory, hand it ChangeCategoryFilter as a callback, and remember its
 * module name and guid. That callback updates the filter that every trace call reads, and raises
 * CategoryFilterChanged when a provider is passed in. The void methods compile away without the
 * TRACE symbol. The entry/exit and performance methods run in every build and return trackers that
 * hold the current provider and the modified context.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;

using Obrotro.Diagnostics.Private.Tracing;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Unlike the DEBUG-only variant, this class changes its category filter whenever a provider
    /// invokes the callback, so which categories get through can vary while the program runs.
    /// </summary>
    public class TraceModuleEx
    {
        /// <summary>
        /// Raised from OnCategoryFilterChanged. ChangeCategoryFilter calls that method only when
        /// the callback receives a non-null provider.
        /// </summary>
        public event EventHandler<CategoryFilterChangedEventArgs> CategoryFilterChanged;

        /// <summary>
        /// 
        /// This method will create a new ITraceProvider that will forward all notifications
        /// to the default TraceProvider.
        /// 
        /// Each AppDomain should have its own ITraceProvider.
        /// 
        /// This allows:
        /// * TraceProviders to store AppDomain specific state and optimize
        /// * Per-AppDomain telemetry control
        /// 
        /// This is required if TraceModule.cs is embedded into some other DLL (for instance InstallerFramework.cs era)
        /// so that each AppDomain can have its own TraceProvider.
        /// </summary>
        public ITraceProvider NewAppDomainForwarder()
        {
            // The forwarder receives the provider that is current at this call. A later
            // TraceProvider assignment does not change the provider already handed to a forwarder
            // created earlier.
            return new AppDomainForwarder(m_provider);
        }

        /// <summary>
        /// ctors required by AppDomain.CreateInstance
        /// </summary>
        public TraceModuleEx() 
            : this (new NullProvider()) { }

        /// <summary>
        /// Starts at All and is replaced through ChangeCategoryFilter. Each trace method reads it
        /// afresh through CategoryFilter on every call.
        /// </summary>
        TraceCategoryIds m_categoryFilter = TraceCategoryIds.All;

        /// <summary>
        /// Starts as the no-op singleton; the TcModifier setter never lets it become null, so trace
        /// methods call ModifyTc without a null check.
        /// </summary>
        ITcModifier m_tcModifier = NullTcModifier.Singleton;

        public TraceModuleEx(Type traceModuleInstallerType)
        {
            // The factory receives ChangeCategoryFilter, so the provider it builds can push
            // category changes back into m_categoryFilter.
            SetProvider(TraceProviderFactory.CreateProvider(traceModuleInstallerType, ChangeCategoryFilter, null, null));
        }

        public TraceModuleEx(Type traceModuleInstallerType, SettingGetter settingGetter)
        {
            SetProvider(TraceProviderFactory.CreateProvider(traceModuleInstallerType, ChangeCategoryFilter, settingGetter, null));

            // The setting getter is stored after the provider is created so that a later null
            // TraceProvider assignment can rebuild a provider with the same setting getter.
            m_settingGetter = settingGetter;
        }

        public TraceModuleEx(string moduleName)
        {
            // With only a name, the factory receives a null guid; SetProvider then copies back
            // whatever name and guid the created provider reports.
            SetProvider(TraceProviderFactory.CreateProvider(
                moduleName,
                null,
                ChangeCategoryFilter,
                null,
                null));
        }

        public TraceModuleEx(string moduleName, SettingGetter settingGetter)
        {
            SetProvider(TraceProviderFactory.CreateProvider(
                moduleName,
                null,
                ChangeCategoryFilter,
                settingGetter,
                null));

            m_settingGetter = settingGetter;
        }

        public TraceModuleEx(string moduleName, string moduleGuid)
        {
            SetProvider(TraceProviderFactory.CreateProvider(
                moduleName,
                moduleGuid,
                ChangeCategoryFilter,
                null,
                null));
        }

        public TraceModuleEx(string moduleName, string moduleGuid, SettingGetter settingGetter)
        {
            SetProvider(TraceProviderFactory.CreateProvider(
                moduleName,
                moduleGuid,
                ChangeCategoryFilter,
                settingGetter,
                null));

            m_settingGetter = settingGetter;
        }

        /// <summary>
        /// Individual instance setter to allow for use of 'pooled object' cases when a single module object
        /// serves multiple modules
        /// </summary>
        /// <param name="provider">This parameter is mandatory. If not present an ArgumentNullException is thrown.</param>

        public TraceModuleEx(ITraceProvider provider)
        {
            // SetProvider rejects null with ArgumentNullException, so this constructor cannot
            // leave m_provider unset.
            SetProvider(provider);           
        }

        /// <summary>
        /// Copying ModuleName and ModuleGuid from the provider lets the null branch of the
        /// TraceProvider setter ask the factory for a replacement with the same identity.
        /// </summary>
        protected void SetProvider(ITraceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");

            m_provider = provider;

            m_moduleName = m_provider.ModuleName;
            m_moduleGuid = m_provider.ModuleGuid;
        }


        public ITraceProvider TraceProvider
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return m_provider; }

            set
            {
                // A null assignment is replaced by a factory-built provider that uses the
                // remembered name, guid, setting getter and ChangeCategoryFilter callback, so
                // m_provider does not become null through this setter.
                if (value == null)
                {
                    ITraceProvider nullProvider = TraceProviderFactory.CreateProvider(
                        m_moduleName,
                        m_moduleGuid,
                        ChangeCategoryFilter, 
                        m_settingGetter,
                        null);

                    // Interlocked.Exchange publishes the replacement atomically, so a trace call
                    // running at the same time uses either the old provider or the new one, never
                    // a partly set field.
                    Interlocked.Exchange(ref m_provider, nullProvider);
                }
                else
                {
                    {
                        var currentProvider = m_provider as CtxTraceListener;
                        if (currentProvider != null)
                        {
                            // The outgoing listener loses its callback before the swap, so it can
                            // no longer change this module's filter.
                            currentProvider.SetChangeCategoryFilterCallback(null);
                        }
                    }

                    {
                        var newProvider = value as CtxTraceListener;
                        if (newProvider != null)
                        {
                            // The incoming listener is wired to ChangeCategoryFilter before it is
                            // published, so filter changes it reports from then on reach this
                            // module.
                            newProvider.SetChangeCategoryFilterCallback(ChangeCategoryFilter);
                        }
                    }

                    Interlocked.Exchange(ref m_provider, value);
                }
            } 
        }

        /// <summary>
        /// Called back by providers. For example, going from All to Error|Warning makes every later
        /// TraceVerbose and TraceInformation call return at its filter check.
        /// </summary>
        protected void ChangeCategoryFilter(
            ITraceProvider   provider,
            TraceCategoryIds categoryFilter)
        {
            if (provider != null)
            {
                var oldCategoryFilter = m_categoryFilter;

                m_categoryFilter = categoryFilter;

                // The event fires with the old and new values even when they are equal, since
                // nothing compares them first.
                OnCategoryFilterChanged(oldCategoryFilter, categoryFilter);
            }
            else
            {
                // With a null provider the filter still changes, but CategoryFilterChanged is not
                // raised.
                m_categoryFilter = categoryFilter;
            }
        }

        protected virtual void OnCategoryFilterChanged(
            TraceCategoryIds oldCategoryFilter,
            TraceCategoryIds newCategoryFilter)
        {
            // The local copy keeps the null check and the invocation on the same delegate, even if
            // subscribers change on another thread in between.
            var handler = CategoryFilterChanged;

            if (handler != null)
            {
                handler(
                    this,
                    new CategoryFilterChangedEventArgs(oldCategoryFilter, newCategoryFilter));
            }
        }

        public TraceCategoryIds CategoryFilter
        {
            get { return m_categoryFilter; }
        }

        /// <summary>
        /// Conditional("TRACE") removes calls, together with their argument evaluation, from
        /// callers compiled without TRACE. Inside, a nonzero bitwise AND with CategoryFilter means
        /// the category is enabled.
        /// </summary>
        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                // The modifier may swap in another context or return null. A null result means
                // nothing is sent to the provider.
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceVerbose(traceContext, message);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceVerbose(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Verbose) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceVerbose(traceContext, format, args);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceInformation(traceContext, message);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceInformation(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Information) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceInformation(traceContext, format, args);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceWarning(traceContext, message);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceWarning(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Warning) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceWarning(traceContext, format, args);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceError(traceContext, message);
            }  
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceError(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Error) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceError(traceContext, format, args);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntry(TC traceContext, [CallerMemberName] string message = "")
        {
            // With CallerMemberName and no explicit message, a call from a method named Load
            // writes "Enter: Load".
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceEntryExit(traceContext, "Enter: " + message);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceEntry(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                // The prefix is joined to the format string, not to the formatted text, so the
                // provider formats "Enter: " plus format using args.
                if (traceContext != null)
                    m_provider.TraceEntryExit(traceContext, "Enter: " + format, args);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TraceExit(TC traceContext, string message)
        {
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                    m_provider.TraceEntryExit(traceContext, "Exit: " + message);
            }
        }

        [Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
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
        /// This method has no Conditional attribute because it returns a value, so it runs in every
        /// build. It returns null when EntryExit is off or when the modifier drops the context.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EntryExitTracker TraceEntryExit(TC traceContext, [CallerMemberName] string message = "")
        {
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext == null)
                {
                    return null;
                }

                // The entry line is written immediately. The tracker then receives the same
                // provider, the modified context and the bare message, without the "Enter: "
                // prefix.
                m_provider.TraceEntryExit(traceContext, "Enter: " + message);
                return new TraceProviderEntryExit(m_provider, traceContext, message);
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EntryExitTracker TraceEntryExit(TC traceContext, string format, params object[] args)
        {
            // Formatting happens only when EntryExit is set, and before ModifyTc runs. For
            // example, "Loading {0}" with args {3} gives "Loading 3", the entry line reads "Enter:
            // Loading 3", and the text is formatted even if the modifier then returns null.
            if ((CategoryFilter & TraceCategoryIds.EntryExit) != 0)
            {
                // Avoid possibility of format and args being changed by the TraceModifier
                var message = string.Format(CultureInfo.InvariantCulture, format, args);

                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext == null)
                {
                    return null;
                }

                m_provider.TraceEntryExit(traceContext, "Enter: " + message);
                return new TraceProviderEntryExit(m_provider, traceContext, message);
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public PerformanceTracker TracePerformance(TC traceContext, string message)
        {
            // Nothing is written at this point. A TraceProviderStopwatch is returned only when
            // Performance is on and the modifier keeps the context; otherwise the result is null.
            if ((CategoryFilter & TraceCategoryIds.Performance) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                {
                    return new TraceProviderStopwatch(m_provider, traceContext, message);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public PerformanceTracker TracePerformance(TC traceContext, string format, params object[] args)
        {
            if ((CategoryFilter & TraceCategoryIds.Performance) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                {
                    // Unlike the formatted TraceEntryExit overload, this one passes format and
                    // args through unformatted, so formatting is left to TraceProviderStopwatch.
                    return new TraceProviderStopwatch(m_provider, traceContext, format, args);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public PerformanceTracker TracePerformance(TC traceContext, PostStopAction postStopAction)
        {
            if ((CategoryFilter & TraceCategoryIds.Performance) != 0)
            {
                traceContext = m_tcModifier.ModifyTc(traceContext);

                if (traceContext != null)
                {
                    // Hands postStopAction to the stopwatch along with the provider current at
                    // this call and the modified context.
                    return new TraceProviderStopwatch(m_provider, traceContext, postStopAction);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public ITcModifier TcModifier
        {
            get { return m_tcModifier; }
            // A null value falls back to the no-op singleton, so every trace method can call
            // ModifyTc without checking for null.
            set { m_tcModifier = value ?? NullTcModifier.Singleton; }
        }

        /// <summary>
        /// Set only through SetProvider or the TraceProvider setter, and never left null by either.
        /// The setter replaces it with Interlocked.Exchange.
        /// </summary>
        ITraceProvider m_provider;
        /// <summary>
        /// Copied from the provider in SetProvider; these are the values the null branch of the
        /// TraceProvider setter passes back to the factory.
        /// </summary>
        string m_moduleName, m_moduleGuid;
        /// <summary>
        /// Null unless a constructor that takes a SettingGetter was used. It is protected, so
        /// derived classes can read it, and readonly, so only constructors can set it.
        /// </summary>
        protected readonly SettingGetter m_settingGetter;
    }
}
