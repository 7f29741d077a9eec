/*
 * Compresses and decompresses whole byte arrays in memory with GZip; each method wraps a
 * MemoryStream in a GZipStream and returns the resulting bytes, so Decompress(Compress(x)) gives
 * back x.
 */
namespace Obrotro.Fma.Sdk.Utilities
{
    using System.IO;
    using System.IO.Compression;

    public static class CompressionUtil
    {
        private const int DecompressBufferSize = 1024;

        public static byte[] Compress(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (GZipStream gs = new GZipStream(stream, CompressionMode.Compress))
                {
                    gs.Write(data, 0, data.Length);
                }

                // Read only after the GZipStream has been disposed, since disposal writes the
                // final block and trailer; MemoryStream.ToArray still works even though that
                // disposal also closed this stream.
                return stream.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (MemoryStream inStream = new MemoryStream(data))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (GZipStream gs = new GZipStream(inStream, CompressionMode.Decompress))
                    {
                        int count = 0;

                        do
                        {
                            byte[] buffer = new byte[DecompressBufferSize];

                            // Reads up to 1024 bytes at a time until Read returns 0 at the end of
                            // the data.
                            while ((count = gs.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                outStream.Write(buffer, 0, count);
                            }
                        }
                        while (count != 0);
                    }

                    return outStream.ToArray();
                }
            }
        }
    }
}
