/*
 * Holds process-wide tracing settings in static fields and creates trace providers from them.
 * Settings are read through SettingGetter delegates, which can be chained so that an outer getter
 * answers some keys and passes the rest inward. A key is the prefix plus module name plus "." plus
 * attribute, or the prefix plus attribute for a global value. CreateProvider fills in a missing
 * module GUID and layers overrides onto the getter. InternalCreateProvider then reuses a
 * registered listener, or reads Type and CategoryFilter, creates and initializes the provider, and
 * falls back to a NullProvider on error unless ThrowEnabled is set. SettingGetterExtension exposes
 * the chaining as fluent With and Default calls.
 */
using System.Globalization;
using System.Configuration;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Diagnostics.Tracing
{
    public static class TraceProviderFactory
    {
        public static bool InitStaticTraceModuleProviders { get; set; } = true;

        static string s_providerType = null;

        public static string DefaultProviderType
        {
            get
            {
                // Chosen per platform: CdfProvider on Windows and QueuedCsvProvider elsewhere.
                // These names are matched in CreateProviderFromTypeString.
                return Os.IsWindows ? typeof(CdfProvider).Name : typeof(QueuedCsvProvider).Name;
            }
        }

        public static string ProviderType
        {
            get
            {
                // Filled lazily, so setting null restores the platform default on the next read.
                if(s_providerType == null)
                    s_providerType = DefaultProviderType;

                return s_providerType;
            }
            set
            {
                s_providerType = value;
                // Each change is logged through the System trace module.
                TraceModules.System.TraceInformation( "TraceProviderFactory.ProviderType=\"{0}\"", s_providerType );
            }
        }

        /// <summary>
        /// Filter applied if CategoryFilter not specified as app setting.
        /// </summary>
        public const TraceCategoryIds DefaultCategoryFilter = TraceCategoryIds.All;

        /// <summary>
        /// Used by InternalCreateProvider only when no CategoryFilter setting is found for the
        /// module.
        /// </summary>
        static TraceCategoryIds s_categoryFilter = TraceCategoryIds.All;

        public static TraceCategoryIds CategoryFilter
        {
            get { return s_categoryFilter; }

            set { s_categoryFilter = value; }
        }

        public const string DefaultAppSettingsPrefix = "TraceProvider.";
        static string s_appSettingsPrefix = "TraceProvider.";

        public static string AppSettingsPrefix
        {
            get
            {
                return s_appSettingsPrefix;
            }
            set
            {
                // A null value falls back to the default. Spaces and dots are trimmed from both
                // ends, and exactly one dot is then appended: " MyApp.. " becomes "MyApp.", while
                // "." or "" gives an empty prefix, so keys become just "Module.Attribute".
                string prefix = ( value ?? DefaultAppSettingsPrefix ).Trim( new char[]{' ', '.'} );
                s_appSettingsPrefix = ( prefix.Length > 0 ) ? prefix + "." : "";
            }
        }


        /// <summary>
        /// Control the CDF's default behavior when an exception occurs during creation of a trace provider:
        /// * If disabled CDF automatically substitutes the 'NullProvider' in case of error without complaint. (Default)
        /// * If enabled CDF will throw the exception. This is useful to catch cases where incorrect provider settings
        /// can go unnoticed.
        /// </summary>
        public const bool DefaultThrowEnabled = false;
        static bool s_throwEnabled = DefaultThrowEnabled;

        public static bool ThrowEnabled
        {
            get { return s_throwEnabled; }
            set { s_throwEnabled = value; }
        }

        public static SettingGetter DefaultSettingGetter
        {
            get
            {
                // The context is ignored and the key is looked up directly in appSettings. A
                // missing key yields null, which the resolvers below treat as "not set". Each read
                // of this property returns a new delegate.
                return ( SettingGetterContext context, string key ) =>
                {
                    return ConfigurationManager.AppSettings[ key ];
                };
            }
        }
        static SettingGetter s_settingGetter = DefaultSettingGetter;

        public static SettingGetter SettingGetter
        {
            get { return s_settingGetter; }
            // Null restores the appSettings reader, so the field is never null.
            set { s_settingGetter = value ?? DefaultSettingGetter; }
        }

        public static ProviderTypeNameTransform DefaultProviderTypeNameTransform
        {
            get
            {
                // Identity transform, applied to a configured Type value before the provider is
                // created.
                return ( string typeString ) =>
                {
                    return typeString;
                };
            }
        }

        static ProviderTypeNameTransform s_providerTypeNameTransform = DefaultProviderTypeNameTransform;

        public static ProviderTypeNameTransform ProviderTypeNameTransform
        {
            get { return s_providerTypeNameTransform; }
            set { s_providerTypeNameTransform = value ?? DefaultProviderTypeNameTransform; }
        }

        public const bool DefaultExternalProviderLoadingAllowed = true;
        static bool s_externalProviderLoadingAllowed = DefaultExternalProviderLoadingAllowed;
        public static bool ExternalProviderLoadingAllowed
        {
            get { return s_externalProviderLoadingAllowed; }
            set { s_externalProviderLoadingAllowed = value; }
        }

        public static ExternalProviderLoader DefaultExternalProviderLoader
        {
            get
            {
                // Expects a type name that Type.GetType can resolve, typically assembly-qualified.
                // It throws TypeLoadException when the type is not found, and the type needs a
                // constructor taking the module name as its single string argument.
                return ( string providerTypeName, string moduleName ) =>
                {
                    Type externalProviderType = Type.GetType( providerTypeName );
                    if(externalProviderType == null)
                        throw new TypeLoadException( $"Invalid provider type string '{providerTypeName}' configured for module '{moduleName}'" );
                    return ( ITraceProvider ) Activator.CreateInstance( externalProviderType, moduleName );
                };
            }
        }

        static ExternalProviderLoader s_externalProviderLoader = DefaultExternalProviderLoader;

        public static ExternalProviderLoader ExternalProviderLoader
        {
            get { return s_externalProviderLoader; }
            set { s_externalProviderLoader = value ?? DefaultExternalProviderLoader; }
        }

        public const bool DefaultTraceSourceOverrideAllowed = false;
        static bool s_traceSourceOverrideEnabled = DefaultTraceSourceOverrideAllowed;

        public static bool TraceSourceOverrideAllowed
        {
            get { return s_traceSourceOverrideEnabled; }
            set { s_traceSourceOverrideEnabled = value; }
        }

        /// <summary>
        /// Inherited attributes are not considered, and when several are present the first one
        /// returned is used.
        /// </summary>
        public static TraceModuleAttribute GetTraceModuleAttribute( Type traceModuleInstallerType )
        {
            if(traceModuleInstallerType == null)
                throw new ArgumentNullException( "traceModuleInstallerType" );

            object[] attributes = traceModuleInstallerType.GetCustomAttributes( typeof( TraceModuleAttribute ), false );
            if(attributes == null || attributes.Length == 0)
                throw new InvalidOperationException( string.Format( System.Globalization.CultureInfo.InvariantCulture, "CDF module type: {0} should be marked with [TraceModuleAttribute(...)]", traceModuleInstallerType.FullName ) );

            return ( TraceModuleAttribute ) attributes[ 0 ];
        }

        public static ITraceProvider CreateProvider( Type traceModuleInstallerType,
                                                     ChangeCategoryFilter changeCategoryFilter,
                                                     SettingGetter settingGetter = null,
                                                     string providerTypeName = null )
        {
            TraceModuleAttribute moduleAttrib = GetTraceModuleAttribute( traceModuleInstallerType );
            // The attribute supplies the module name and GUID, and the rest follows the string
            // overload.
            return CreateProvider( moduleAttrib.ModuleName, moduleAttrib.ModuleGuid, changeCategoryFilter, settingGetter, providerTypeName );
        }

        public static ITraceProvider CreateProvider( string moduleName, string moduleGuid,
                                                     ChangeCategoryFilter changeCategoryFilter,
                                                     SettingGetter settingGetter = null,
                                                     string providerTypeName = null )
        {
            if(settingGetter == null)
                settingGetter = s_settingGetter;

            // An empty GUID is first looked up in the registry for this module, and otherwise one
            // is generated from the module name.
            if(string.IsNullOrEmpty( moduleGuid ))
            {
                string registryGuidString = CdfRegistry.TryGetModuleGuidFromRegistry( moduleName );
                moduleGuid = ( registryGuidString == null ) ? Rfc4122.GenerateGuidFromName( moduleName ).ToString() : registryGuidString;
            }

            // The explicit type is added first and the GUID last, so the GUID getter is outermost.
            // Both answer their own keys before the caller's getter is asked.
            if(providerTypeName != null)
                settingGetter = GetSettingGetterWith( "Type", providerTypeName, settingGetter );

            settingGetter = GetSettingGetterWith( "moduleGuid", moduleGuid, settingGetter );
            return InternalCreateProvider( moduleName, moduleGuid, changeCategoryFilter, settingGetter );
        }

        static ITraceProvider InternalCreateProvider( string moduleName, string moduleGuid,
                                                      ChangeCategoryFilter changeCategoryFilter,
                                                      SettingGetter settingGetter )
        {
            // A listener already registered under this module name is returned as is; settings are
            // not read again and changeCategoryFilter is not called.
            if(CtxTraceListener.LookupInstance( moduleName, out CtxTraceListener currentTraceListener ))
                return currentTraceListener;

            ITraceProvider traceProvider     = null;
            // Serves as the context's provider for the first lookups, so module-specific keys use
            // this module's name. It is also the fallback result if creation fails.
            ITraceProvider nullTraceProvider = new NullProvider( moduleName, moduleGuid );
            SettingGetterContext settingGetterContext = new SettingGetterContext( nullTraceProvider, settingGetter );

            try
            {
                // Type is looked up module-specific first, then global. Without a value, the
                // platform default is used further down.
                string providerTypeName = GetAttribute( settingGetterContext, "Type", settingGetter );
                if(!string.IsNullOrEmpty( providerTypeName ))
                {
                    providerTypeName = s_providerTypeNameTransform( providerTypeName );
                    traceProvider = CreateProviderFromTypeString( providerTypeName, moduleName );
                    // Later lookups resolve through the new provider's module name.
                    if(traceProvider != null)
                        settingGetterContext.Provider = traceProvider;
                }
            }
            catch(Exception exc)
            {
                // Errors are logged. Unless ThrowEnabled is set, traceProvider stays null and the
                // default type is tried below.
                TraceModules.System.TraceError( exc.ToString() );
                if(s_throwEnabled)
                    throw;
            }

            try
            {
                TraceCategoryIds categoryFilter = TraceCategoryIds.All;
                string categoryFilterSetting = GetAttribute( settingGetterContext, "CategoryFilter", settingGetter );
                // No setting means the static CategoryFilter. A setting that fails both parses
                // below leaves All, not the static filter.
                if(string.IsNullOrEmpty( categoryFilterSetting ))
                    categoryFilter = s_categoryFilter;
                else
                {
                    try
                    {
                        // Enum.Parse accepts a single name, comma-separated names that are OR-ed
                        // together such as "Error, Warning", or a number.
                        categoryFilter = ( TraceCategoryIds ) Enum.Parse( typeof( TraceCategoryIds ), categoryFilterSetting );
                    }
                    catch
                    {
                        try
                        {
                            categoryFilter = ( TraceCategoryIds ) int.Parse( categoryFilterSetting, CultureInfo.InvariantCulture );
                        }
                        catch
                        {
                            if(s_throwEnabled)
                                throw new ConfigurationErrorsException( string.Format( System.Globalization.CultureInfo.InvariantCulture, "Unable to parse CategoryFilter from '{0}' for module '{1}'", categoryFilterSetting, moduleName ) );
                        }
                    }
                }

                // Initialize category filter before our first trace output.
                changeCategoryFilter( null, categoryFilter );

                if(traceProvider == null)
                {
                    // The fallback ProviderType is not passed through the type-name transform.
                    // Failures here go to the catch below.
                    traceProvider = CreateProviderFromTypeString( ProviderType, moduleName );
                    settingGetterContext.Provider = traceProvider;
                }

                if(traceProvider is CtxTraceListener listener)
                {
                    listener.CategoryFilter = categoryFilter;
                    listener.SetChangeCategoryFilterCallback( changeCategoryFilter );
                    // InitializeProvider may hand back a different listener. The replacement is
                    // registered in place of the original and given the same filter, callback and
                    // settings, and the return value of its own initialization is not checked.
                    CtxTraceListener replacement = listener.InitializeProvider( settingGetterContext, serviceRestartAllowed: false );
                    if(replacement != listener)
                    {
                        CtxTraceListener.ReplaceInstance( replacement );
                        replacement.CategoryFilter = categoryFilter;
                        replacement.SetChangeCategoryFilterCallback( changeCategoryFilter );
                        replacement.InitializeProvider( settingGetterContext, serviceRestartAllowed: false );
                        traceProvider = replacement;
                    }
                }
            }
            catch(Exception exc)
            {
                TraceModules.System.TraceError( exc.ToString() );
                // The cast and Dispose are both guarded, so a null or non-disposable provider does
                // not hide the original error.
                try { ( (IDisposable) traceProvider ).Dispose(); } catch { }
                traceProvider = nullTraceProvider;
                if(s_throwEnabled)
                    throw;
            }

            return traceProvider;
        }

        /// <summary>
        /// Builds "prefix + module + . + attribute"; for module "Web" and attribute "Type" that is
        /// "TraceProvider.Web.Type".
        /// </summary>
        static string GetAttributeFullKey( ITraceProviderInfo traceProviderInfo, string attributeName )
        {
            string moduleName = traceProviderInfo.ModuleName;
            // A listener whose ModuleName is empty and whose Name starts with '\0' supplies the
            // rest of that Name as the module. A Name of "\0Web" therefore gives the same key as
            // module "Web".
            if(moduleName.Length == 0 && traceProviderInfo is CtxTraceListener listener)
            {
                char marker  = listener.Name[ 0 ];
                if(marker == '\0')
                    moduleName = listener.Name.Substring( 1 );
            }

            return s_appSettingsPrefix + moduleName + "." + attributeName;
        }

        internal static bool IsAttribute( SettingGetterContext context, string key, string attributeName )
        {
            if(context == null) throw new ArgumentNullException( "context" );
            if(key     == null) throw new ArgumentNullException( "key" );
            if(attributeName == null) throw new ArgumentNullException( "attributeName" );

            // Matching ignores case, so "traceprovider.web.type" matches "TraceProvider.Web.Type".
            // The module-specific key is tried first, then the global one.
            if(context.Provider != null && context.Provider.ModuleName != null)
            {
                string providerAttributeKey = GetAttributeFullKey( context.Provider, attributeName );
                if(key.Equals( providerAttributeKey, StringComparison.OrdinalIgnoreCase ))
                    return true;
            }

            string attributeKey  = s_appSettingsPrefix + attributeName;
            if(key.Equals( attributeKey, StringComparison.OrdinalIgnoreCase ))
                return true;

            return false;
        }

        /// <summary>
        /// Same test, but isModuleSpecific also reports which key matched, and it is false when
        /// neither matched.
        /// </summary>
        internal static bool IsAttribute( SettingGetterContext context, string key, string attributeName, out bool isModuleSpecific )
        {
            if(context == null) throw new ArgumentNullException( "context" );
            if(key     == null) throw new ArgumentNullException( "key" );
            if(attributeName == null) throw new ArgumentNullException( "attributeName" );

            if(context.Provider != null && context.Provider.ModuleName != null)
            {
                string providerAttributeKey = GetAttributeFullKey( context.Provider, attributeName );
                if(key.Equals( providerAttributeKey, StringComparison.OrdinalIgnoreCase ))
                {
                    isModuleSpecific = true;
                    return true;
                }
            }

            string attributeKey  = s_appSettingsPrefix + attributeName;
            isModuleSpecific = false;
            if(key.Equals( attributeKey, StringComparison.OrdinalIgnoreCase ))
                return true;

            return false;
        }

        /// <summary>
        /// Overrides one attribute on top of an inner getter. The module-specific key is answered
        /// only for a non-null value while a provider is set. The global key is always answered
        /// with the value, so a null value hides the inner getter's global setting. Every other key
        /// goes to the inner getter. The prefix is read at lookup time, not when the getter is
        /// built.
        /// </summary>
        internal static SettingGetter GetSettingGetterWith( string attributeName, string attributeValue, SettingGetter settingGetter = null )
        {
            if(attributeName == null) throw new ArgumentNullException( "attributeName" );
            if(settingGetter == null) settingGetter = s_settingGetter;

            return ( SettingGetterContext context, string key ) =>
            {
                if(attributeValue != null && context.Provider != null)
                {
                    string providerAttributeKey = GetAttributeFullKey( context.Provider, attributeName );
                    if(key.Equals( providerAttributeKey, StringComparison.OrdinalIgnoreCase ))
                        return attributeValue;
                }

                string attributeKey = s_appSettingsPrefix + attributeName;
                if(key.Equals( attributeKey, StringComparison.OrdinalIgnoreCase ))
                    return attributeValue;

                return settingGetter( context, key );
            };
        }

        /// <summary>
        /// Fallback instead of override: the inner getter answers first, and the value is used only
        /// when the inner getter returns null for this attribute's keys. Other keys return null
        /// rather than going anywhere else.
        /// </summary>
        internal static SettingGetter GetSettingGetterDefault( string attributeName, string attributeValue, SettingGetter settingGetter = null )
        {
            if(attributeName == null) throw new ArgumentNullException( "attributeName" );
            if(settingGetter == null) settingGetter = s_settingGetter;

            return ( SettingGetterContext context, string key ) =>
            {
                string result = settingGetter( context, key );
                if(result != null)
                    return result;

                if(attributeValue != null && context.Provider != null)
                {
                    string providerAttributeKey = GetAttributeFullKey( context.Provider, attributeName );
                    if(key.Equals( providerAttributeKey, StringComparison.OrdinalIgnoreCase ))
                        return attributeValue;
                }

                string attributeKey = s_appSettingsPrefix + attributeName;
                if(key.Equals( attributeKey, StringComparison.OrdinalIgnoreCase ))
                    return attributeValue;

                return null;
            };
        }

        /// <summary>
        /// Same as the override above, but the module-specific key uses the given module name
        /// instead of the provider's. A provider must still be set in the context for that key to
        /// be answered.
        /// </summary>
        internal static SettingGetter GetSettingGetterWith( string moduleName, string attributeName, string attributeValue, SettingGetter settingGetter = null )
        {
            if(moduleName == null) throw new ArgumentNullException( "moduleName" );
            if(attributeName == null) throw new ArgumentNullException( "attributeName" );
            if(settingGetter == null) settingGetter = s_settingGetter;

            return ( SettingGetterContext context, string key ) =>
            {
                if(attributeValue != null && context.Provider != null)
                {
                    string providerAttributeKey = s_appSettingsPrefix + moduleName + "." + attributeName;
                    if(key.Equals( providerAttributeKey, StringComparison.OrdinalIgnoreCase ))
                        return attributeValue;
                }

                string attributeKey = s_appSettingsPrefix + attributeName;
                if(key.Equals( attributeKey, StringComparison.OrdinalIgnoreCase ))
                    return attributeValue;

                return settingGetter( context, key );
            };
        }

        /// <summary>
        /// Fallback form with an explicit module name, matching the provider-independent key used
        /// by the override above.
        /// </summary>
        internal static SettingGetter GetSettingGetterDefault( string moduleName, string attributeName, string attributeValue, SettingGetter settingGetter = null )
        {
            if(moduleName == null) throw new ArgumentNullException( "moduleName" );
            if(attributeName == null) throw new ArgumentNullException( "attributeName" );
            if(settingGetter == null) settingGetter = s_settingGetter;

            return ( SettingGetterContext context, string key ) =>
            {
                string result = settingGetter( context, key );
                if(result != null)
                    return result;

                if(attributeValue != null && context.Provider != null)
                {
                    string providerAttributeKey = s_appSettingsPrefix + moduleName + "." + attributeName;
                    if(key.Equals( providerAttributeKey, StringComparison.OrdinalIgnoreCase ))
                        return attributeValue;
                }

                string attributeKey = s_appSettingsPrefix + attributeName;
                if(key.Equals( attributeKey, StringComparison.OrdinalIgnoreCase ))
                    return attributeValue;

                return null;
            };
        }

        /// <summary>
        /// Looks up the module-specific key first and then the global key; for example,
        /// "TraceProvider.Web.Type" is tried and, if null, "TraceProvider.Type". Without a provider
        /// name, only the global key is read.
        /// </summary>
        internal static string GetAttribute( SettingGetterContext context, string attributeName, SettingGetter settingGetter = null )
        {
            if(settingGetter == null)
                settingGetter = s_settingGetter;

            String providerAttributeName;
            String providerSetting;
            if(context.Provider != null && context.Provider.ModuleName != null)
            {
                providerAttributeName = GetAttributeFullKey( context.Provider, attributeName );
                providerSetting = settingGetter( context, providerAttributeName );
                if(providerSetting != null)
                    return providerSetting;
            }

            string globalAttributeName = s_appSettingsPrefix + attributeName;
            string globalSetting = settingGetter( context, globalAttributeName );
            return globalSetting;
        }

        static ITraceProvider CreateProviderFromTypeString( string providerTypeName, string moduleName )
        {
            // A comma marks an assembly-qualified name, which goes to the external loader when
            // external loading is allowed. Otherwise the name is checked against the known list
            // and fails there.
            if(s_externalProviderLoadingAllowed && providerTypeName.IndexOf( ',' ) >= 0)
                return s_externalProviderLoader( providerTypeName, moduleName );

            Type[] knownTypes = { typeof( CdfProvider ),    typeof( CsvProvider ),   typeof( StdOutCsvProvider ), typeof( ConsoleProvider ), typeof( LogFileProvider ),
                                  typeof( SmsProvider ),    typeof( SplunkProvider), typeof( GrafanaLokiProvider ),
                                  typeof( SystemdProvider),
                                  typeof( OldConsoleProvider ), typeof( DebugProvider ), typeof( NullProvider ),
                                  typeof( QueuedLogFileProvider ), typeof( QueuedCsvProvider ),
                                  typeof( QueuedStdOutCsvProvider ), typeof( QueuedConsoleProvider ) };

            // Matching is case-sensitive, against either the short name or the full name. Every
            // listed type must have a constructor that takes the module name.
            foreach(Type knownType in knownTypes)
            {
                if(knownType.Name == providerTypeName || knownType.FullName == providerTypeName)
                    return ( ITraceProvider ) Activator.CreateInstance( knownType, moduleName );
            }

            // An unknown name throws. InternalCreateProvider catches this and, unless ThrowEnabled
            // is set, falls back.
            throw new ArgumentException( string.Format( System.Globalization.CultureInfo.InvariantCulture, "Invalid provider type string '{0}' configured for module '{1}'", providerTypeName, moduleName ) );
        }
    }

    /// <summary>
    /// Fluent wrappers over the getter builders. Each call wraps the previous getter, so in
    /// getter.With("Type", "ConsoleProvider").Default("CategoryFilter", "All") the Default layer is
    /// asked first and passes keys inward to the With layer.
    /// </summary>
    public static class SettingGetterExtension
    {
        public static SettingGetter With( this SettingGetter settingGetter, string attributeName, string attributeValue )
        {
            return TraceProviderFactory.GetSettingGetterWith( attributeName, attributeValue, settingGetter );
        }

        public static SettingGetter With( this SettingGetter settingGetter, string moduleName, string attributeName, string attributeValue )
        {
            return TraceProviderFactory.GetSettingGetterWith( moduleName, attributeName, attributeValue, settingGetter );
        }
        public static SettingGetter Default( this SettingGetter settingGetter, string attributeName, string attributeValue )
        {
            return TraceProviderFactory.GetSettingGetterDefault( attributeName, attributeValue, settingGetter );
        }

        public static SettingGetter Default( this SettingGetter settingGetter, string moduleName, string attributeName, string attributeValue )
        {
            return TraceProviderFactory.GetSettingGetterDefault( moduleName, attributeName, attributeValue, settingGetter );
        }
    }
}
