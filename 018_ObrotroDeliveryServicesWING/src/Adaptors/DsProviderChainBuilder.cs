/*
 * Reads a provider-chain XML document into specs for named transformer chains, sources, one
 * aggregator and a list of global chain references, then builds provider objects from those specs.
 * Every factory is named by class in the XML, loaded with Platform.LoadClass and created with
 * Activator, and it gets the shared environment adaptor and configuration. The three public Build
 * methods each wrap a provider in transformers in the order the config lists them. When a build
 * step throws, the wrappers and sources already made are disposed, and on success the caller owns
 * the result. Each factory gets the spec's own string parameters combined with the caller's
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Diagnostics;
using com.obrotro.wi.config;
using com.obrotro.wing;
using com.obrotro.wing.config;
using com.obrotro.wing.core;
using com.obrotro.wing.platform;
using com.obrotro.xml.rt;
using WINGProviderChainConfig;

namespace Obrotro.DeliveryServices.WING.Adaptors
{
    public class DsProviderChainBuilder
    {
        /// <summary>
        /// Parsing runs in the constructor, so XML that is malformed or not a ProviderChainGroup
        /// fails here, before any Build call.
        /// </summary>
        public DsProviderChainBuilder(string providerChainConfig, StaticEnvironmentAdaptor staticEnvironmentAdaptor, com.obrotro.wing.config.Configuration configuration)
        {
            this.staticEnvironmentAdaptor = staticEnvironmentAdaptor;
            this.configuration = configuration;
            this.ReadConfig(providerChainConfig);
        }
        /// <summary>
        /// Puts the four separate parts into a new Configuration object, then parses the chain XML
        /// just as the other constructor does.
        /// </summary>
        public DsProviderChainBuilder(string providerChainConfig, StaticEnvironmentAdaptor staticEnvironmentAdaptor, GlobalConfiguration globalConfiguration, List<MPSFarmConfig> farmConfigs, ConnectionRoutingPolicy connectionRoutingPolicy, ClientProxyPolicy clientProxyPolicy)
        {
            this.staticEnvironmentAdaptor = staticEnvironmentAdaptor;
            this.configuration = new com.obrotro.wing.config.Configuration
            {
                GlobalConfig = globalConfiguration,
                MPSFarmConfigs = farmConfigs,
                DMZRoutingPolicy = connectionRoutingPolicy,
                ClientProxyPolicy = clientProxyPolicy
            };
            this.ReadConfig(providerChainConfig);
        }

        /// <summary>
        /// Returns a new dictionary so a caller can add per-request entries without changing
        /// baseParameters; null gives an empty dictionary. The copy is shallow: values are shared
        /// with the original.
        /// </summary>
        public static Dictionary<string, object> BuildParameters(Dictionary<string, object> baseParameters)
        {
            if (baseParameters == null)
            {
                return new Dictionary<string, object>();
            }
            return new Dictionary<string, object>(baseParameters);
        }
        /// <summary>
        /// Each source spec's factory may return several sources, and each of them becomes one
        /// wrapped provider. ToArray forces the deferred Select in the helper, so all sources are
        /// built before this returns. No source specs gives an empty array.
        /// </summary>
        public IProvider[] BuildSourceChains(Dictionary<string, object> parameters)
        {
            IProvider[] result =
                sourceSpecs
                .SelectMany(sourceSpec => BuildSourceChains(sourceSpec, parameters))
                .ToArray();
            return result;
        }
        /// <summary>
        /// The factory is created and BuildSources called at once, but wrapping each source is
        /// deferred until the sequence is read. The factory gets the spec's params combined with
        /// the caller's, while the transformer chain gets only the caller's parameters, and each
        /// transformer adds its own.
        /// </summary>
        private IEnumerable<IProvider> BuildSourceChains(SourceSpec sourceSpec, Dictionary<string, object> parameters)
        {
            var sourceFactory = CreateFactory<ISourcesFactory>(sourceSpec.FactoryClass);
            var combinedParameters = CombineMaps(sourceSpec.Params, new[] { parameters });
            var chainIds = sourceSpec.TransformerChainIds;
            var providers = sourceFactory
                .BuildSources(staticEnvironmentAdaptor, configuration, combinedParameters)
                .Select(source => BuildSourceChain(source, chainIds, parameters));
            return providers;
        }
        /// <summary>
        /// Setting source to null on success turns the finally's Dispose into a no-op, so the
        /// returned chain owns the source. If the chain cannot be built, the source is disposed
        /// before the exception leaves.
        /// </summary>
        private IProvider BuildSourceChain(ISource source, IEnumerable<string> chainIds, Dictionary<string, object> sourceParameters)
        {
            try
            {
                IProvider result = BuildTransformerChain(chainIds, source, sourceParameters);
                source = null;
                return result;
            }
            finally
            {
                Dispose(source);
            }
        }

        /// <summary>
        /// Same ownership pattern as BuildSourceChain: the aggregator is disposed only when its
        /// transformer chain fails to build. The providers array is given to the factory as it is.
        /// </summary>
        public IProvider BuildAggregatorChain(IProvider[] providers, Dictionary<string, object> aggregatorParameters)
        {
            var factory = CreateFactory<IAggregatorFactory>(this.aggregatorSpec.FactoryClass);
            var combinedParameters = CombineMaps(this.aggregatorSpec.Params, new[] { aggregatorParameters });
            IAggregator aggregator = factory.CreateAggregator(staticEnvironmentAdaptor, providers, configuration, combinedParameters);
            try
            {
                IProvider result = BuildTransformerChain(aggregatorSpec.TransformerChainIds, aggregator, aggregatorParameters);
                aggregator = null;
                return result;
            }
            finally
            {
                if (aggregator != null)
                {
                    Dispose(aggregator);
                }
            }
        }

        /// <summary>
        /// Uses the chain ids from GlobalTransformers; with none configured the list is empty and
        /// the provider comes back unchanged.
        /// </summary>
        public IProvider BuildGlobalTransformerChain(IProvider provider, Dictionary<string, object> globalParameters)
        {
            return BuildTransformerChain(globalTransformerChains, provider, globalParameters);
        }

        /// <summary>
        /// Each chain id expands into its transformers, applied in order, so later ids wrap earlier
        /// ones. Example: ids ["a","b"] with a = [t1,t2] and b = [t3] give t3(t2(t1(provider))).
        /// </summary>
        private IProvider BuildTransformerChain(IEnumerable<string> chainIds, IProvider provider, Dictionary<string, object> parameters)
        {
            Func<string, IProvider, IProvider> wrapFunc = (chainId, wrappee) => BuildTransformerChain(chainId, wrappee, parameters);
            return BuildTransformerChain(chainIds, provider, wrapFunc);
        }
        /// <summary>
        /// An id not defined by any TransformerChain element throws. A chain with no transformers
        /// returns the provider unchanged.
        /// </summary>
        private IProvider BuildTransformerChain(string chainId, IProvider provider, Dictionary<string, object> parameters)
        {
            TransformerSpec[] transformerSpecs;
            if (!transformerChainSpecs.TryGetValue(chainId, out transformerSpecs))
            {
                throw new Exception(string.Format("The chain '{0}' could not be found.", chainId));
            }
            Func<TransformerSpec, IProvider, IProvider> wrapFunc = (transformerSpec, wrappee) => BuildTransformer(transformerSpec, wrappee, parameters);
            return BuildTransformerChain(transformerSpecs, provider, wrapFunc);
        }
        /// <summary>
        /// Folds inputValues over the provider, each step wrapping the previous result. Every new
        /// wrapper (anything not equal to the starting provider) is recorded so that, if a later
        /// wrapFunc throws, the finally disposes the wrappers built so far. Clearing the list just
        /// before return hands them all to the caller. The starting provider is never disposed
        /// here. A null or empty input returns it as is.
        /// </summary>
        private IProvider BuildTransformerChain<T>(IEnumerable<T> inputValues, IProvider provider, Func<T, IProvider, IProvider> wrapFunc)
        {
            IProvider currentProvider = provider;
            var disposeList = new List<IProvider>();
            try
            {
                if (inputValues != null)
                {
                    foreach (var inputVal in inputValues)
                    {
                        currentProvider = wrapFunc(inputVal, currentProvider);
                        if (!currentProvider.Equals(provider))
                        {
                            disposeList.Add(currentProvider);
                        }
                    }
                }
                disposeList.Clear();
                return currentProvider;
            }
            finally
            {
                Dispose(disposeList);
            }
        }
        /// <summary>
        /// Exceptions from Dispose are traced at verbose level and swallowed. When this runs in a
        /// finally, a throw here would replace the exception already in flight. A null provider is
        /// ignored.
        /// </summary>
        private void Dispose(IProvider provider)
        {
            if (provider != null)
            {
                try
                {
                    provider.Dispose();
                }
                catch (Exception e)
                {
                    TraceHelper.Tracer.WriteVerbose("Error disposing of provider {0}: {1}", provider, e);
                    // do nothing
                }
            }
        }
        private void Dispose(IEnumerable<IProvider> providers)
        {
            foreach (var provider in providers)
            {
                Dispose(provider);
            }
        }

        /// <summary>
        /// The new transformer gets the provider it wraps, plus the transformer spec's params
        /// combined with the chain parameters.
        /// </summary>
        private ITransformer BuildTransformer(TransformerSpec spec, IProvider provider, Dictionary<string, object> parameters)
        {
            var factory = CreateFactory<ITransformerFactory>(spec.FactoryClass);
            var combinedParameters = CombineMaps(spec.Params, new[] { parameters });
            return factory.CreateTransformer(staticEnvironmentAdaptor, provider, configuration, combinedParameters);
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor. The cast throws
        /// InvalidCastException when the loaded type does not implement T.
        /// </summary>
        private T CreateFactory<T>(string name) where T : class
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new Exception("Missing class name to instantiate");
            }
            Type type = Platform.LoadClass(name);
            var factory = (T)Activator.CreateInstance(type);

            return factory;
        }

        /// <summary>
        /// Encodes the XML string as UTF-8 bytes for the marshaller. The parsed root must be a
        /// TProviderChainGroup, or an IOException is thrown. Sets the four spec fields the Build
        /// methods read.
        /// </summary>
        private void ReadConfig(string config)
        {
            var contentBytes = new UTF8Encoding().GetBytes(config);
            var marshaller = new WINGProviderChainConfigMarshaller();
            XmlMessage message = marshaller.ParseXmlBytes(contentBytes, GetVerboseTracerAction(TraceHelper.Tracer, "Parse ProviderChain config: {0}"));
            if (message is TProviderChainGroup)
            {
                TProviderChainGroup providerChainGroup = (TProviderChainGroup)message;
                this.transformerChainSpecs = ReadTransformerChains(providerChainGroup.TransformerChain);
                this.sourceSpecs = ReadSources(providerChainGroup.Source);
                this.aggregatorSpec = new AggregatorSpec(providerChainGroup.Aggregator);
                if (providerChainGroup.GlobalTransformers != null && providerChainGroup.GlobalTransformers.TransformerChainRef != null)
                {
                    this.globalTransformerChains = providerChainGroup.GlobalTransformers.TransformerChainRef;
                }
                else
                {
                    this.globalTransformerChains = new string[0];
                }
            }
            else
            {
                throw new IOException("Configuration is invalid (not a ProviderChainGroup)");
            }
        }

        /// <summary>
        /// Returns null instead of a callback when verbose tracing is off. Otherwise the callback
        /// traces each XML string it gets, using prefix as the format.
        /// </summary>
        private Action<string> GetVerboseTracerAction(Tracer tracer, string prefix)
        {
            if (!tracer.TraceVerbose)
            {
                return null;
            }
            return xmlContent =>
            {
                tracer.WriteVerbose(prefix, xmlContent);
            };
        }

        /// <summary>
        /// Null gives an empty list. Each SourceSpec checks its own element, so one bad source
        /// fails the whole parse with IOException.
        /// </summary>
        private List<SourceSpec> ReadSources(IEnumerable<TSource> xmlSources)
        {
            var result = new List<SourceSpec>();
            if (xmlSources != null)
            {
                result.AddRange(
                    xmlSources.Select(xmlSource => new SourceSpec(xmlSource))
                );
            }
            return result;
        }
        /// <summary>
        /// A missing or empty id throws IOException. A repeated id makes Dictionary.Add throw
        /// ArgumentException. A chain with no Transformer elements is stored as an empty array.
        /// </summary>
        private Dictionary<string, TransformerSpec[]> ReadTransformerChains(IEnumerable<TTransformerChain> xmlChains)
        {
            var transformerChainSpecs = new Dictionary<string, TransformerSpec[]>();
            if (xmlChains != null)
            {
                foreach (var xmlChain in xmlChains)
                {
                    string id = xmlChain.id;
                    if (string.IsNullOrEmpty(id))
                    {
                        throw new IOException("TransformerChain with no / empty id");
                    }
                    TransformerSpec[] specs =
                        (xmlChain.Transformer ?? new TTransformer[0])
                        .Select(transformer => new TransformerSpec(transformer))
                        .ToArray();
                    transformerChainSpecs.Add(id, specs);
                }
            }
            return transformerChainSpecs;
        }

        /// <summary>
        /// A transformer entry parsed from the XML; construction throws IOException if the factory
        /// class name is missing or empty.
        /// </summary>
        private class TransformerSpec
        {
            public TransformerSpec(TTransformer xmlSpec)
            {
                this.FactoryClass = xmlSpec.factory;
                if (string.IsNullOrEmpty(this.FactoryClass))
                {
                    throw new IOException("Transformer with no / empty factory name");
                }
                this.Params = ReadParameters(xmlSpec.Parameter);
            }

            public string FactoryClass { get; private set; }
            public Dictionary<string, string> Params { get; private set; }
        }

        /// <summary>
        /// Requires both sourceType and factory to be non-empty. A missing TransformerChainRef
        /// becomes an empty array, so the source is returned unwrapped.
        /// </summary>
        private class SourceSpec
        {
            public SourceSpec(TSource xmlSpec)
            {
                this.SourceType = xmlSpec.sourceType;
                if (string.IsNullOrEmpty(this.SourceType))
                {
                    throw new IOException("Source with no / empty sourceType");
                }
                this.FactoryClass = xmlSpec.factory;
                if (string.IsNullOrEmpty(this.FactoryClass))
                {
                    throw new IOException("Transformer with no / empty factory class name");
                }
                this.Params = ReadParameters(xmlSpec.Parameter);
                this.TransformerChainIds = xmlSpec.TransformerChainRef ?? new string[0];
            }

            private string SourceType { get; set; }
            public string FactoryClass { get; private set; }
            public Dictionary<string, string> Params { get; private set; }
            public string[] TransformerChainIds { get; private set; }
        }

        /// <summary>
        /// Validates the factory name before storing it; a missing TransformerChainRef becomes an
        /// empty array, as for sources.
        /// </summary>
        private class AggregatorSpec
        {
            public AggregatorSpec(TAggregator xmlSpec)
            {
                if (string.IsNullOrEmpty(xmlSpec.factory))
                {
                    throw new IOException("Transformer with no / empty factory class name");
                }
                this.FactoryClass = xmlSpec.factory;
                this.Params = ReadParameters(xmlSpec.Parameter);
                this.TransformerChainIds = xmlSpec.TransformerChainRef ?? new string[0];
            }

            public string FactoryClass { get; private set; }
            public Dictionary<string, string> Params { get; private set; }

            public string[] TransformerChainIds { get; private set; }
        }

        /// <summary>
        /// Copies the spec's string parameters first, then applies each map through AddAll. srcMap
        /// is never null here, because ReadParameters always returns a dictionary.
        /// </summary>
        private Dictionary<string, object> CombineMaps(Dictionary<string, string> srcMap, params Dictionary<string, object>[] maps)
        {
            var combinedMap = new Dictionary<string, object>();
            foreach (var kvp in srcMap)
            {
                combinedMap[kvp.Key] = kvp.Value;
            }

            foreach (Dictionary<string, object> map in maps)
            {
                combinedMap.AddAll(map);
            }
            return combinedMap;
        }

        /// <summary>
        /// Null or empty input gives an empty dictionary. Duplicate names keep the last value,
        /// since the indexer overwrites. A null name makes the indexer throw ArgumentNullException.
        /// </summary>
        private static Dictionary<string, string> ReadParameters(TParameter[] xmlParams)
        {
            Dictionary<string, string> result;
            if (xmlParams == null || xmlParams.Length == 0)
            {
                result = new Dictionary<string, string>();
            }
            else
            {
                result = new Dictionary<string, string>(xmlParams.Length);
                foreach (var param in xmlParams)
                {
                    result[param.name] = param.Parameter;
                }
            }
            return result;
        }

        /// <summary>
        /// Both readonly fields are set by the constructors before ReadConfig and are passed to
        /// every factory the builder creates.
        /// </summary>
        private readonly StaticEnvironmentAdaptor staticEnvironmentAdaptor;
        private readonly com.obrotro.wing.config.Configuration configuration;

        /// <summary>
        /// Set only by ReadConfig during construction, and read by the Build methods afterwards.
        /// </summary>
        private Dictionary<string, TransformerSpec[]> transformerChainSpecs;
        private List<SourceSpec> sourceSpecs;
        private AggregatorSpec aggregatorSpec;
        private string[] globalTransformerChains;
    }
}
