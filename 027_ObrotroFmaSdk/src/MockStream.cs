/*
 * Stream wrapper that forwards every member to an inner stream and can be set to throw a chosen
 * exception. After SetThrowExceptionNextCall stores an exception, each later capability check,
 * position or length access, read, write, seek, flush or SetLength throws it. This goes on until
 * ClearThrowExceptionNextCall removes it, so a test that wants a single failure must clear it
 * after the first throw.
 */
using System;
using System.IO;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// <para>
    /// This class was created to reproduce CTX124425 and verify CTX124425
    /// is fixed.
    /// </para>
    /// </summary>
    public class MockStream : Stream
    {
        private readonly Stream stream;
        /// <summary>
        /// While this is non-null, every forwarded member throws it; throwing does not reset it.
        /// </summary>
        private Exception exception;

        public MockStream(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// The default inner stream is an empty, growable MemoryStream, so reads, writes and seeks
        /// all work.
        /// </summary>
        public MockStream()
        {
            stream = new MemoryStream();
        }

        public override bool CanRead
        {
            get
            {
                ProcessException();
                return stream.CanRead;
            }
        }

        public override bool CanSeek
        {
            get
            {
                ProcessException();
                return stream.CanSeek;
            }
        }

        public override bool CanWrite
        {
            get
            {
                ProcessException();
                return stream.CanWrite;
            }
        }

        public override long Length
        {
            get
            {
                ProcessException();
                return stream.Length;
            }
        }

        public override long Position
        {
            get
            {
                ProcessException();
                return stream.Position;
            }
            set
            {
                ProcessException();
                stream.Position = value;
            }
        }

        public void ClearThrowExceptionNextCall()
        {
            exception = null;
        }

        public void SetThrowExceptionNextCall(Exception ex)
        {
            exception = ex;
        }

        public override void Flush()
        {
            ProcessException();
            stream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            ProcessException();
            return stream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            ProcessException();
            stream.SetLength(value);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            ProcessException();
            return stream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            ProcessException();
            stream.Write(buffer, offset, count);
        }

        /// <summary>
        /// Runs before each forwarded call, so nothing reaches the inner stream while an exception
        /// is set, and the same instance is thrown each time.
        /// </summary>
        private void ProcessException()
        {
            if (exception != null)
            {
                throw exception;
            }
        }
    }
}
