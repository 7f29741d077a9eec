using System;
using System.IO;
using System.Net.Sockets;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using com.obrotro.sdk.security;
using com.obrotro.sdk.security.ssl;
using Utilities;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
	/// <summary>
	/// Handles the creation and destruction of sockets in a pool environment and holds state around socket pooling.
	/// </summary>
	public class SocketFactory
	{
		private readonly bool socketPooling;
		private SocketPoolManager socketPoolManager;
        private readonly int socketTimeoutMillis;
        private readonly int socketCreationTimeoutMillis;
        private const int RetryLimit = 2;
        
       
		private static readonly object lockObject;
        private static int localPort;


		static SocketFactory()
		{
            lockObject = new object();
			SocketFactory.localPort = 6000;
		}

		/// <summary>
		/// Creates a new socket, using a specific source port when retrying.
		/// </summary>
		internal static WingSocket createLocalSocket(string remoteHost, int remotePort, int connectTimeout)
		{
            // Two attempts: the first lets the OS pick the source port (0), the second asks
            // getSrcPort for an explicit one. Only IO and socket errors are retried; the last one
            // is rethrown.
            Exception exception = null;

			// resist transient network failures in creating sockets by explicitly retrying e.g. grabbing a lock on different source ports quickly can cause conflicts
            for (int i = 0; i < RetryLimit; i++)
			{
				try
				{
					int srcPort = i == 0 ? 0 : SocketFactory.getSrcPort();

					WingSocket wingSock = new WingSocket(remoteHost, remotePort, srcPort, connectTimeout);
					// Fixed 60 s read timeout for the raw socket; callers then overwrite SoTimeout
					// with the configured value.
					wingSock.SoTimeout = 60000;
                    return wingSock;
				}
                catch (IOException ex)
                {
                    exception = ex;
                }
                catch (SocketException ex)
                {
                    exception = ex;
                }
			}
            throw exception;
		}

		/// <summary>
		/// Simple stateless incrementing thread-safe source port generator. Ports are incremented by a static, synchronized counter.
		/// </summary>
		private static int getSrcPort()
		{
			lock (lockObject)
			{
				// Cycles through 6001..65534 and wraps back to 6001, since the reset value 6000 is
				// incremented before use. Shared by all factories in the process.
				if (++SocketFactory.localPort >= 65535)
				{
					SocketFactory.localPort = 6000;
				}

				return SocketFactory.localPort;
			}
		}

        /// <summary>
        /// Create a new socket factory fresh from the supplied socket i/o configuration
        /// </summary>
        /// <param name="ioConfig">Whether socket pooling is used, the number of pooled sockets, and the read and connect timeouts</param>
        public SocketFactory(SocketIoConfig ioConfig)
		{
		    this.socketTimeoutMillis = ioConfig.SocketTimeoutMillis;
            this.socketCreationTimeoutMillis = ioConfig.SocketConnectTimeoutMillis;
            // When pooling is off socketPoolManager stays null and every create call builds an
            // unpooled socket.
            if (ioConfig.SocketPoolingInUse)
            {
			    this.socketPoolManager = new SocketPoolManager(ioConfig.NumberOfPooledSockets, socketTimeoutMillis);
                this.socketPooling = true;
			}
        }

        /// <summary>
        /// Find out whether the given socket pool is still in use
        /// </summary>
        public bool IsSocketPoolingEnabled
        {
            get
            {
                alive();
                return socketPooling;
            }
        }

		/// <summary>
		/// Avoids returning a destroyed socket to the pool; unpooled sockets are simply closed.
		/// </summary>
		public void destroySocket(IWingSocket socket)
		{
			alive();
		    var pooledSocket = socket as ObrotroPooledSocket;
            // Only pooled sockets are dropped from the pool's in-use map; the pooled connection
            // itself is not closed here.
            if (pooledSocket != null)
            {
			    socketPoolManager.destroySocket(pooledSocket);
            }
            else
            {
                socket.Close();
            }
		}

		/// <summary>
		/// Wraps the socket in a pool-friendly wrapper if socket pooling enabled.
		/// </summary>
		public IWingSocket createSocket(string host, int port)
		{
			alive();
			IWingSocket sock;
			if (socketPooling)
			{
				sock = socketPoolManager.getSocket(host, port, socketCreationTimeoutMillis);
			    try
			    {
			        // A pooled connection with unread bytes still holds a leftover response, so it
			        // is replaced before use rather than letting the caller read stale data. Any
			        // failure of the check also forces a replacement.
			        if (streamHasDataAvailable(sock.Stream))
			        {
			            socketPoolManager.replaceSocket((ObrotroPooledSocket) sock, socketCreationTimeoutMillis);
			        }
			    }
			    catch (Exception e)
			    {
                    WingTraceHelper.SocketPoolTracer.WriteError("exception thrown: {0}", e);
                    socketPoolManager.replaceSocket((ObrotroPooledSocket)sock, socketCreationTimeoutMillis);
			    }
            }
			else
			{
				sock = createLocalSocket(host, port, socketCreationTimeoutMillis);
			}

			if (sock != null)
			{
                sock.SoTimeout = socketTimeoutMillis;
			}
			return sock;
		}

        private static bool streamHasDataAvailable(Stream stream)
        {
            var networkStream = stream as NetworkStream;
            if (networkStream != null)
            {
                return networkStream.DataAvailable;
            }

            WingTraceHelper.SocketPoolTracer.WriteVerbose("could not check for DataAvailable - assume there is still some data" );
            // Non-network streams cannot report this, so the answer defaults to true and the
            // connection gets replaced.
            return true;
        }

		/// <summary>
		/// Creates or returns an SSL Socket, pooled if enabled, to the remote socket.
		/// </summary>
		public IWingSocket createSslSocket(string host, int port, ConnectionModel model)
		{
			alive();
			IWingSocket sock;
			if (!socketPooling)
			{
			    sock = SslSocketFactory.createSslSocket(host, port, model, socketCreationTimeoutMillis);
			}
			else
			{
                sock = socketPoolManager.getSslSocket(host, port, model, socketCreationTimeoutMillis);
			}

			if (sock != null)
			{
                sock.SoTimeout = socketTimeoutMillis;
			}
			return sock;
		}

		/// <summary>
		/// Creates an SSLTunnel to the remote host, relayed through relayHost:relayPort, pooled if enabled.
		/// </summary>
		/// <exception cref="IOException"/> 
		public IWingSocket createMultiplexedSslSocket(string relayHost, int relayPort, string finalHost, int finalPort, ConnectionModel model)
		{
			alive();
			IWingSocket sock;
			if (socketPooling)
			{
				sock = socketPoolManager.getMultiplexedSslSocket(relayHost, relayPort, finalHost, finalPort, model, socketCreationTimeoutMillis);
			}
			else
			{
				sock = SslSocketFactory.createMultiplexedSslSocket(relayHost, relayPort, finalHost, finalPort, model, socketCreationTimeoutMillis);
			}

			if (sock != null)
			{
                sock.SoTimeout = socketTimeoutMillis;
			}
			return sock;
		}

        /// <summary>
        /// Dispose of this socket factory
        /// </summary>
        public void dispose()
		{
            // Nulling the manager makes alive() throw on later use when pooling was enabled; a
            // second call is a no-op.
            if (socketPoolManager != null)
            {
                socketPoolManager.dispose();
                socketPoolManager = null;
            }
		}

        private void alive()
        {
            if (socketPooling && socketPoolManager == null)
            {
                throw new InvalidOperationException("SocketFactory used after disposal");
            }
        }
	}
}
