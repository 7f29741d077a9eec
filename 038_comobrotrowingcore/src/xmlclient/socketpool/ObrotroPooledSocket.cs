using System.Net.Sockets;
using System.IO;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using Utilities;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
	/// <summary>
	/// Wraps a Socket object and replaces the source port once per use i.e. it will be returned to the pool upon 'close'.
    /// This helps avoid bad ports being reused and facilitates pooling
	/// </summary>
	class ObrotroPooledSocket : IWingSocket
	{
        private IWingSocket impl;
		private readonly SocketPool socketPool;

		public int SocketConnectionTimeout
		{
			get { return impl.SocketConnectionTimeout;}
		}

		public SocketKey Key { get; private set; }

		/// <summary>
		/// The stream wrapper is built once and kept for the life of this object; replacements
		/// change impl and retarget the wrapper rather than creating a new one.
		/// </summary>
		public ObrotroPooledSocket(SocketPool socketPool, IWingSocket sock, SocketKey key)
		{
			this.socketPool = socketPool;
			this.Key = key;
			this.impl = sock;
            this.Stream = new ObrotroNetworkStream(socketPool, this, impl.Stream);
			
		}

		public string Host
		{
			get { return impl.Host; }
		}

		public int Port
		{
			get { return impl.Port; }
		}

		public bool TcpNoDelay
		{
			get
			{
				return impl.TcpNoDelay;
			}
			set
			{
				impl.TcpNoDelay = value;
			}
		}

		public int? SoLinger
		{
			get
			{
				return impl.SoLinger;
			}
			set
			{
				impl.SoLinger = value;
			}
		}

		public int SoTimeout
		{
			get
			{
				return impl.SoTimeout;
			}
			set
			{
				impl.SoTimeout = value;
			}
		}

		public override string ToString()
		{
            return string.Format("ObrotroPooledSocket({0}:{1})", GetHashCode(), (Key == null ? "?" : Key.ToString()));
		}

		Stream IWingSocket.Stream
		{
           
			get { return Stream; }
		}

		public ObrotroNetworkStream Stream { get; private set; }

		/// <summary>
		/// Close does not close the connection: it hands this object back to its pool for reuse.
		/// Use kill to really close it.
		/// </summary>
		public void Close()
		{
			socketPool.returnSocket(this);
		}

        internal void kill()
        {
            impl.Close();
        }

		/// <summary>
		/// Replace the underlying socket with a new one and point the stream wrapper at its stream.
		/// </summary>
		internal void merge(IWingSocket socket)
		{
			impl = socket;
			Stream.Merge(impl.Stream);
		}

        public Socket UnderlyingNetSocket
        {
            get { return impl.UnderlyingNetSocket; }
        }
	}
}
