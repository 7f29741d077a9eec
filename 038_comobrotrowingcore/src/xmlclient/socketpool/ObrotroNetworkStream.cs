using System;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using com.obrotro.wing.core.xmlclient.socketpool;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using Utilities;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
    /// <summary>
    /// Wraps a NetworkStream handling retry and reconnect logic.
    /// </summary>
    class ObrotroNetworkStream : NetworkStream
    {
        private const int NewSocketRetries = 2;
        private readonly SocketPool socketPool;
        private readonly ObrotroPooledSocket socket;
        private Stream inStream;

        /// <summary>
        /// The base NetworkStream does not own the socket (ownsSocket false), so closing this
        /// wrapper never closes the pooled socket; all real I/O goes through inStream, which Merge
        /// swaps after a replacement.
        /// </summary>
        public ObrotroNetworkStream(SocketPool socketPool, ObrotroPooledSocket socket, Stream inStream) : base(socket.UnderlyingNetSocket, false)
        {
            this.socket = socket;
            this.inStream = inStream;
            this.socketPool = socketPool;
        }

        public override int Read(byte[] b, int off, int len)
        {
            try
            {
                // Reads are not retried: bytes already consumed from the old connection cannot be
                // recovered, so the socket is replaced and the caller must start over on a fresh
                // stream.
                return inStream.Read(b, off, len);
            }
            catch (IOException ioE)
            {
                WingTraceHelper.SocketPoolTracer.WriteWarning("read: IOException={0}", ioE);
                socketPool.replaceSocket(socket, socket.SocketConnectionTimeout); // Just replace the socket and rethrow - the caller should immediatly close it and get a new stream.
                throw;
            }
        }

        public override async Task<int> ReadAsync(byte[] b, int off, int len, CancellationToken cancellationToken)
        {
            try
            {
                // Same rule as Read: replace then rethrow, never retry, because a partial response
                // cannot be resumed on a new connection.
                int bytesRead = await inStream.ReadAsync(b, off, len, cancellationToken);
                return bytesRead;
            }
            catch (IOException ioE)
            {
                WingTraceHelper.SocketPoolTracer.WriteWarning("read async: IOException={0}", ioE);
                socketPool.replaceSocket(socket, socket.SocketConnectionTimeout); // Just replace the socket and rethrow - the caller should immediatly close it and get a new stream.
                throw;
            }
        }

        public override void Write(byte[] b, int off, int len)
        {
            bool written = false;
            int loopcount = 0;
            // Up to three attempts in total: the first write plus NewSocketRetries (2) retries,
            // each on a freshly replaced connection. If replaceSocket fails it only logs, so the
            // next attempt may hit the same dead stream and count towards the limit.
            while (!written)
            {
                try
                {
                    inStream.Write(b, off, len);
                    written = true;
                }
                catch (IOException ioE)
                {
                    WingTraceHelper.SocketPoolTracer.WriteVerbose("write: IOException={0}", ioE);

                    // Post-increment: the check sees 0 then 1 and retries, then sees 2 and
                    // rethrows the third failure.
                    if (loopcount++ >= NewSocketRetries) // stop the loop when the allowable retry count is exhausted
                        throw;
                    socketPool.replaceSocket(socket, socket.SocketConnectionTimeout); // Create a new socket with a new source port and retry the entire block
                }

            }
        }

        public override async Task WriteAsync(byte[] b, int off, int len, CancellationToken cancellationToken)
        {
            bool gotone = false;
            int retries = 0;
            // Mirrors Write: three attempts at most, the whole buffer is resent after each
            // replacement.
            while (!gotone)
            {
                try
                {
                    await inStream.WriteAsync(b, off, len, cancellationToken);
                    gotone = true;
                }
                catch (IOException ioEx)
                {
                    WingTraceHelper.SocketPoolTracer.WriteError("write async: IOException={0}", ioEx);
                    if (retries++ >= NewSocketRetries) // stop the loop when the allowable retry count is exhausted
                        throw;
                    socketPool.replaceSocket(socket, socket.SocketConnectionTimeout);   // Create a new socket with a new source port
                }
            }
        }

        public override void Flush()
        {
            bool flushed = false;
            int tries = 0;
            
            while (!flushed)
            {
                try
                {
                    inStream.Flush();
                    flushed = true;
                }
                catch (IOException ioE)
                {
                    WingTraceHelper.SocketPoolTracer.WriteError("flush: IOException={0}", ioE);

                    // The counter is checked before it is incremented, giving the same
                    // three-attempt limit as Write.
                    if (tries >= NewSocketRetries) // stop the loop when the allowable retry count is exhausted
                        throw;
                    tries++;
                    socketPool.replaceSocket(socket, socket.SocketConnectionTimeout); // Create a new socket with a new source port and retry the entire block
                }
            }
        }


        public override async Task FlushAsync(CancellationToken cancellationToken)
        {
            bool gotone = false;
            int retries = 0;

            while (!gotone)
            {
                try
                {
                    await inStream.FlushAsync(cancellationToken);
                    gotone = true;
                }
                catch (IOException ioEx)
                {
                    WingTraceHelper.SocketPoolTracer.WriteError("flush async: IOException={0}", ioEx);
                    if (retries >= NewSocketRetries) // stop the loop when the allowable retry count is exhausted
                        throw;
                    retries++;
                    socketPool.replaceSocket(socket, socket.SocketConnectionTimeout);   // Create a new socket with a new source port
                }
            }
        }


        /// <summary>
        /// Only the current inner stream is closed; the socket itself goes back to the pool through
        /// ObrotroPooledSocket.Close.
        /// </summary>
        public override void Close()
        {
            inStream.Close();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override long Position
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Called by ObrotroPooledSocket.merge so that callers holding this stream keep working
        /// after the connection under it is swapped.
        /// </summary>
        internal void Merge(Stream value)
        {
            inStream = value;
        }
    }
}
