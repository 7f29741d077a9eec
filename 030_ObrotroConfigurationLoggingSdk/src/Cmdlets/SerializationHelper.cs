namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Serialization;
    using Obrotro.ConfigurationLogging.Sdk.Diagnostics;

    /// <summary>
    /// Serialization helper class
    /// </summary>
    public static class SerializationHelper
    {
        /// <summary>
        /// Will try deserialize the specified type. If any error occurs in the deserialization process
        /// or the file containing the data doesn't exist, an empty collection of the specified type will
        /// be returned.
        /// </summary>
        /// <typeparam name="TDataType">The type of data to deserialize.</typeparam>
        /// <returns>An enumerable of all objects from the deserialization file. If any error occurs, an empty collection will be returned.</returns>
        public static IEnumerable<TDataType> TryDeserialize<TDataType>()
        {
            List<TDataType> deserialized = null;
            string serializationPath = null;
            try
            {
                // Inside the try, so a failure while building the path is also logged and yields
                // an empty list.
                serializationPath = SerializationPathHelper.GetSerializationPathByType(typeof(TDataType));
                if (File.Exists(serializationPath))
                {
                    // The file must hold a serialized List of the type as its root element; any
                    // other root fails, is logged, and gives an empty result.
                    var xmlSerializer = new XmlSerializer(typeof(List<TDataType>));
                    using (var reader = new StreamReader(serializationPath))
                    {
                        deserialized = (List<TDataType>)xmlSerializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.TraceMsg("Error occurred deserializing '{0}'", serializationPath);
                Logger.TraceMsg(ex.ToString());
            }
            
            // A missing file, a failed read, or a file that deserializes to null all produce an
            // empty list, never null.
            return deserialized ?? new List<TDataType>();
        }
    }   
}
