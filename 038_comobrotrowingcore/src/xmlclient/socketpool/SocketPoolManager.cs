using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using Obrotro.DeliveryServices.Diagnostics;
using System.Threading;
using Utilities;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
	/// <summary>
	/// Manages a master pool of multiple SocketPools, one for each SocketKey.
	/// </summary>
	internal class SocketPoolManager
	{
        private static readonly Tracer Tracer = WingTraceHelper.SocketPoolTracer;
	    private static readonly Dictionary<SocketKey, SocketPool> keyToPoolMap = new Dictionary<SocketKey, SocketPool>();
        private static readonly ReaderWriterLockSlim keyMapLock = new ReaderWriterLockSlim();
        private static int liveManagers;

        internal int minimumPoolSize;

        private readonly int socketTimeoutMillis;

        private volatile bool disposed;
        private static readonly object poolAdjusterLock = new object();
        private static Thread poolAdjuster;

        private static readonly TimeSpan WAIT_TIME = TimeSpan.FromSeconds(10);
		
		public SocketPoolManager(int minPooledSockets, int socketTimeoutMillis)
		{
            Tracer.WriteVerbose("Create socket pool min-size:{0} socket-timeout:{1}ms", minPooledSockets, socketTimeoutMillis);
            // Shared by all pools; the adjuster thread reads it from whichever manager started the
            // thread.
            minimumPoolSize = minPooledSockets;
            this.socketTimeoutMillis = socketTimeoutMillis;

            keyMapLock.EnterWriteLock();
            try
            {
                liveManagers++;
            }
            finally
            {
                keyMapLock.ExitWriteLock();
            }

            // Double-checked start: one static adjuster thread serves every manager and pool in
            // the process. The barrier publishes the started thread before the field is set.
            if (poolAdjuster == null)
            {
                lock (poolAdjusterLock)
                {
                    if (poolAdjuster == null)
                    {
                        Tracer.WriteVerbose("Starting socket pool adjuster thread");
                        Thread newPoolAdjuster = new Thread(AdjustPoolThreadRun) {IsBackground = true};
                        newPoolAdjuster.Start();
                        Thread.MemoryBarrier();
                        poolAdjuster = newPoolAdjuster;
                    }
                }
            }
        }

        /// <summary>
        /// Get a plain socket from the socket pool for the destination
        /// </summary>
        /// <param name="host">The destination host</param>
        /// <param name="port">The destination port</param>
        /// <param name="socketCreationTimeoutMillis">The number of milliseconds to wait while attempting to acquire a new socket</param>
        /// <returns>A socket to the destination</returns>
        public IWingSocket getSocket(string host, int port, int socketCreationTimeoutMillis)
        {
            var key = new SocketKey(host, port);
            return getSocketInternal(key, socketCreationTimeoutMillis);
        }
        
        /// <summary>
        /// Get an SSL socket from an SSL socket pool
        /// </summary>
        /// <param name="host">The destination host</param>
        /// <param name="port">The destination port</param>
        /// <param name="model">The SSL connection model to use</param>
        /// <param name="socketCreationTimeoutMillis">The number of milliseconds to wait while attempting to acquire a new socket</param>
        /// <returns>A socket to the destination</returns>
        public IWingSocket getSslSocket(string host, int port, ConnectionModel model, int socketCreationTimeoutMillis)
        {
            var key = new SslSocketKey(host, port, model);
            return getSocketInternal(key, socketCreationTimeoutMillis);
        }

        /// <summary>
		/// Get an SSLTunnel to the remote host, relayed through relayHost:relayPort, from a multiplexed SSL socket pool
		/// </summary>
		public IWingSocket getMultiplexedSslSocket(string relayHost, int relayPort, string finalHost, int finalPort, ConnectionModel model, int socketCreationTimeoutMillis)
        {
            var key = new MultiplexedSslSocketKey(relayHost, relayPort, finalHost, finalPort, model);
            return getSocketInternal(key, socketCreationTimeoutMillis);
		}

        private IWingSocket getSocketInternal( SocketKey key, int socketCreationTimeoutMillis )
		{
            var socketPool = getOrCreateSocketPoolForKey(key);
			var result = socketPool.getSocket(socketCreationTimeoutMillis);
            // The caller's read timeout is applied to every socket handed out, including reused
            // ones.
            result.SoTimeout = socketTimeoutMillis;
			return result;
		}

        private static void AddSocketPoolKey(SocketKey key)
        {
            try
            {
                keyMapLock.EnterWriteLock();
                if (!keyToPoolMap.ContainsKey(key))
                {
                    keyToPoolMap.Add(key, new SocketPool(key));
                }
            }
            finally
            {
                keyMapLock.ExitWriteLock();    
            }
        }

        private static SocketPool getOrCreateSocketPoolForKey(SocketKey key)
        {
            try
            {
                // Upgradeable read lets the missing-key path take the write lock via
                // AddSocketPoolKey; the key is rechecked there. Pools are static, so managers
                // share them by key.
                keyMapLock.EnterUpgradeableReadLock();
                if (!keyToPoolMap.ContainsKey(key))
                {
                    AddSocketPoolKey(key);
                }

                return keyToPoolMap[key];
            }
            finally
            {
                keyMapLock.ExitUpgradeableReadLock();    
            }
        }

		/// <summary>
		/// Replaces the socket impl of this socket.
		/// </summary>
		/// <param name="ret">The socket to be replaced</param>
		/// <param name="socketCreationTimeoutMillis">The timeout to wait in the event that the underlying socket has to be replaced</param>
		public void replaceSocket(ObrotroPooledSocket ret, int socketCreationTimeoutMillis)
		{
			if (ret == null)
			{
				throw new ArgumentNullException("ret");
			}

            var socketPool = getOrCreateSocketPoolForKey(ret.Key);
			socketPool.replaceSocket(ret, socketCreationTimeoutMillis);
		}

	    private static IEnumerable<SocketPool> GetPoolList()
	    {
	        try
	        {
                keyMapLock.EnterReadLock();
	            // Copied to an array so adjustment runs without holding the map lock.
	            return keyToPoolMap.Values.ToArray();
	        }
            finally
            {
                keyMapLock.ExitReadLock(); 
            }
	    }

	    private void AdjustPoolThreadRun()
	    {
	        while (!disposed)
	        {
                Tracer.WriteVerbose("Adjusting SocketPools");
                try
	            {
                    foreach (SocketPool curr in GetPoolList())
	                {
	                    // -1 is passed as the connect timeout for sockets created during growth.
	                    curr.AdjustPoolSize(minimumPoolSize, -1);
	                }
                    // Errors skip the sleep, so a failing pass retries immediately.
                    Thread.Sleep(WAIT_TIME);
	            }
	            catch (Exception e)
	            {
                    Tracer.WriteVerbose("AdjustPoolThreadRun() unexpected exception: {0}", e);
	            }
	        }

            Tracer.WriteVerbose("Exiting AdjustThreadPool runner");
	    }

	    /// <summary>
		/// Avoids returning a destroyed socket to the pool; removes it from its pool instead
		/// </summary>
		public void destroySocket(ObrotroPooledSocket pooledSocket)
		{
            var socketPool = getOrCreateSocketPoolForKey(pooledSocket.Key);
			socketPool.removeSocket(pooledSocket);
		}

        /// <summary>
        /// Destroy the socket pool and all remaining open sockets
        /// </summary>
        public void dispose()
        {
            Tracer.WriteVerbose("dispose()");
            
            try
            {
                // The static map is shared by every manager, so it is cleared only when the last
                // live manager is disposed.
                keyMapLock.EnterWriteLock();
                if (!disposed && --liveManagers == 0)
                {
                    foreach (var pair in keyToPoolMap)
                    {
                        pair.Value.dispose();
                    }
                    keyToPoolMap.Clear();
                }
                disposed = true;
            }
            finally
            {
                keyMapLock.ExitWriteLock(); 
            }
            
            Tracer.WriteVerbose("dispose() exit");
        }
	}
}
