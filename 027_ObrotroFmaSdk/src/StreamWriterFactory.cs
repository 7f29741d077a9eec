/*
 * Opens a file-backed writer at the path: append true adds to an existing file, and false
 * overwrites it.
 */
using System.IO;

namespace Obrotro.Fma.Sdk
{
    public class StreamWriterFactory : IStreamWriterFactory
    {
        public StreamWriter ConstructStreamWriter(string path, bool append)
        {
            return new StreamWriter(path, append);
        }
    }
}
