namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Obrotro.Diagnostics;
    using Microsoft.Win32;

    /// <summary>
    /// Exposes static helper methods which can be used to 
    /// load embedded resources from within the current executing assembly.
    /// </summary>
    public static class EmbeddedResourceLoader
    {
        /// <summary>
        /// Gets the specified embeded resource as text.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <returns>A string with the embedded resource contents.</returns>
        public static string ToText(string resourceName)
        {
            // A null or empty resource name returns null rather than throwing.
            var result = ProcessResourceStream(
                resourceName, 
                (reader) =>
                {
                    return reader.ReadToEnd();
                });

            return result;
        }

        /// <summary>
        /// Gets the specified embeded resource as a byte array.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        /// <returns>A byte array.</returns>
        public static byte[] ToBytes(string resourceName)
        {
            // A null or empty name returns null. The reader's buffering is bypassed by reading its
            // BaseStream directly, which relies on the reader not having read anything yet.
            var result = ProcessResourceStream(
                resourceName,
                (reader) =>
                {
                    var stream = reader.BaseStream;
                    var content = new byte[stream.Length];
                    // A single Read may return fewer bytes than requested, and the return value is
                    // not checked.
                    stream.Read(content, 0, (int)stream.Length);
                    return content;
                });

            return result;
        }

        private static TReturn ProcessResourceStream<TReturn>(string resourceName, Func<StreamReader, TReturn> processor)
        {
            // validate input
            if (string.IsNullOrEmpty(resourceName))
            {
                // Empty or null names give default(TReturn), which is null for both string and
                // byte[] callers.
                return default(TReturn);
            }
            
            Stream stream = null;
            try
            {
                // read the embedded resource
                var currentlyExecutingAssembly = Assembly.GetExecutingAssembly();
                stream = currentlyExecutingAssembly.GetManifestResourceStream(resourceName);
                if (stream == null)
                {
                    // The name must match the manifest name exactly, including the namespace
                    // prefix.
                    throw new ArgumentException("The specified resource could not be found: " + resourceName);
                }

                using (var reader = new StreamReader(stream))
                {
                    return processor(reader);
                }
            }
            finally
            {
                if (stream != null)
                {
                    // The reader has already disposed the stream by this point, and disposing it a
                    // second time has no effect; this call covers the exception path before the
                    // reader exists.
                    stream.Dispose();
                }
            }
        }
    }
}
