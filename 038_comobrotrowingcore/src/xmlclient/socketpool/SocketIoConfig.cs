using System.Linq;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
    /// <summary>
    /// Specifies configuration for socket creation and use
    /// </summary>
    public class SocketIoConfig
    {
        /// <summary>
        /// Create an instance of the socket io configuration attributes
        /// </summary>
        /// <param name="socketPooling">Whether to use socket pooling</param>
        /// <param name="numberOfPooledSockets">The number of sockets to maintain in the pool. Will be ignored if socketPooling is not true</param>
        /// <param name="socketTimeoutMillis">The socket timeout, expressed in milliseconds</param>
        /// <param name="socketConnectTimeoutMillis">The socket connection timeout, expressed in milliseconds</param>
        public SocketIoConfig(bool socketPooling, int numberOfPooledSockets, int socketTimeoutMillis, int socketConnectTimeoutMillis)
        {
            this.SocketPoolingInUse = socketPooling;
            // Used as the minimum number of idle sockets each pool is grown to.
            this.NumberOfPooledSockets = numberOfPooledSockets;
            this.SocketTimeoutMillis = socketTimeoutMillis;
            this.SocketConnectTimeoutMillis = socketConnectTimeoutMillis;
        }

        /// <summary>
        /// Specifies whether to use pooled sockets
        /// </summary>
        public bool SocketPoolingInUse { get; private set; }

        /// <summary>
        /// Specifies the number of pooled sockets to maintain at once if socket pooling is in use
        /// </summary>
        public int NumberOfPooledSockets { get; private set; }

        /// <summary>
        /// Specifies how long sockets should wait to be read from before timing out
        /// </summary>
        public int SocketTimeoutMillis { get; private set; }

        /// <summary>
        /// Specifies how long sockets should wait while establishing a connection before timing out
        /// </summary>
        public int SocketConnectTimeoutMillis { get; private set; }
    }
}
