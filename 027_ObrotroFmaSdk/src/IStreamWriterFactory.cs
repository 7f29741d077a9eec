/*
 * Creates a StreamWriter for a path, either appending to it or overwriting it, from a file-backed
 * or an in-memory implementation.
 */
using System.IO;

namespace Obrotro.Fma.Sdk
{
    public interface IStreamWriterFactory
    {
        StreamWriter ConstructStreamWriter(string path, bool append);
    }
}
