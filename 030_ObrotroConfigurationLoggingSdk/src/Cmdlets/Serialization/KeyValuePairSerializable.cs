namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Serialization
{
    using System;

    /// <summary>
    /// Mock KeyValuePair which the XmlSerialiser is able to serialise into XML.
    /// </summary>
    /// <typeparam name="TKeyType">The type of the key.</typeparam>
    /// <typeparam name="TValueType">The type of the value.</typeparam>
    [Serializable]
    public class KeyValuePairSerializable<TKeyType, TValueType>
    {
        /// <summary>
        /// Gets or sets the key to be serialized.
        /// </summary>
        /// <value>The key to be serialised.</value>
        public TKeyType Key { get; set; }

        /// <summary>
        /// Gets or sets the value to be serialized.
        /// </summary>
        /// <value>The value to be serialised.</value>
        public TValueType Value { get; set; }        
    }
}
