/*
 * In-memory writer factory that ignores path and append; every writer targets the shared Stream,
 * which is created as a MemoryStream on first use.
 */
using System;
using System.IO;
using System.Text;

namespace Obrotro.Fma.Sdk
{
    public class MockStreamWriterFactory : IStreamWriterFactory, IDisposable
    {
        public Stream Stream { get; set; }

        public StreamWriter ConstructStreamWriter(string path, bool append)
        {
            if (Stream == null)
            {
                Stream = new MemoryStream();
            }

            // The writer uses UTF-8 without a BOM and a 1024-character buffer, and leaveOpen is
            // true, so disposing the writer keeps Stream readable.
            return new StreamWriter(Stream, new UTF8Encoding(false), 1024, true);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulling Stream after disposing it makes the next ConstructStreamWriter start a fresh
        /// MemoryStream.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && Stream != null)
            {
                Stream.Dispose();
                Stream = null;
            }
        }
    }
}
