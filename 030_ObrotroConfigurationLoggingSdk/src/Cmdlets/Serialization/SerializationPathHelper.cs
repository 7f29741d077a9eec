namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Serialization
{
    using System;
    using System.IO;
    using Obrotro.ConfigurationLogging.Sdk.Diagnostics;

    /// <summary>
    /// Helper class for functions regarding serialization paths.
    /// </summary>
    public static class SerializationPathHelper
    {
        /// <summary>
        /// Gets the serialization path by type.
        /// </summary>
        /// <param name="type">The data type.</param>
        /// <returns>The path to serialize the specified type</returns>
        public static string GetSerializationPathByType(Type type)
        {
            // determine file name from type name and full go the serialization path
            string filename = type.Name + ".xml";
            // The file sits beside the assembly itself, not in the working directory. For a type
            // named Foo the path is that directory plus "Foo.xml".
            string directory = EnvironmentHelper.ExecutingDirectory;
            string serializationPath = Path.Combine(directory, filename);

            Logger.TraceMsg("Obtained serialization path for type '{0}' as '{1}'", type, serializationPath);

            return serializationPath;
        }
    }
}
