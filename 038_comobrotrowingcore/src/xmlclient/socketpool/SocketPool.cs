using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Obrotro.DeliveryServices.Diagnostics;
using System.Threading;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.CoreUtilities.LockingHelpers;
using com.obrotro.wing.core.xmlclient;
using Obrotro.DeliveryServices.WingImpl.Adaptors;
using com.obrotro.wing.core.xmlclient.socketpool;
using com.obrotro.sdk.security;
using Utilities;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
    /// <summary>
    /// A pool of Sockets with a shared remote host and port.
    /// </summary>
    internal class SocketPool
    {
        private delegate IWingSocket CreateSocketFunction(int connectTimeout);

        private static readonly Tracer Tracer = WingTraceHelper.SocketPoolTracer;
        
        private readonly CreateSocketFunction CreateSocketInternal;
        private readonly SocketKey key;
        private readonly int poolNum;
        /// <summary>
        /// Only a label for trace output; incremented without a lock, so numbers may repeat under
        /// concurrent pool creation.
        /// </summary>
        private static int poolCount = 0;

        private ObrotroPooledSocket CreateSocket(int connectTimeout)
        {
            return new ObrotroPooledSocket(this, CreateSocketInternal(connectTimeout), this.key);
        }

        /// <summary>
        /// Pools aim to keep about 35% of their sockets idle, with a 5% band either side (30%..40%)
        /// where nothing changes.
        /// </summary>
        private const double SOCKETS_READY_RATIO = 0.35;
        private const double MARGIN = 0.05;

        private int lastShrink = 0;
        private int lastExpiry = 0;

        /// <summary>
        /// If a socket has been in use for this long, it's assumed forgotten and we can kill it
        /// 30 minutes is the same value we will wait for a long polling HTTP connection, before we kill it on the server side.
        /// </summary>
        private readonly TimeSpan socketInUseTimeout = TimeSpan.FromMinutes(30);

        /// <summary>
        /// A map containing all socket in use and a timestamp when to consider this socket forgotton
        /// </summary>
        private readonly Dictionary<ObrotroPooledSocket, DateTime> socketsInUse = new Dictionary<ObrotroPooledSocket, DateTime>();

        /// <summary>
        /// A hashset holding all sockets ready to be used
        /// </summary>
        private readonly HashSet<ObrotroPooledSocket> socketsAvailable = new HashSet<ObrotroPooledSocket>();

        /// <summary>
        /// A lock transparently controlling read and write access to all pool-related data structures.
        /// </summary>
        private readonly ReaderWriterLockSlim poolLock = new ReaderWriterLockSlim();

        /// <summary>
        /// Construct a pool of sockets for the specified address and port
        /// </summary>
        public SocketPool(SocketKey key)
        {
            this.poolNum = poolCount++;
            this.key = key;
            var type = key.GetType();
            if (type == typeof(MultiplexedSslSocketKey))
            {
                var mkey = (MultiplexedSslSocketKey)key;
                CreateSocketInternal = (connectTimeout) => { return SslSocketFactory.createMultiplexedSslSocket(mkey.proxy, mkey.proxyPort, mkey.host, mkey.port, mkey.model, connectTimeout); };
            }
            else if (type == typeof(SslSocketKey))
            {
                var skey = (SslSocketKey)key;
                CreateSocketInternal = (connectTimeout) => { return SslSocketFactory.createSslSocket(skey.host, skey.port, skey.model, connectTimeout); };
            }
            else
            {
                // Plain socket
                CreateSocketInternal = (connectTimeout) => { return SocketFactory.createLocalSocket(key.host, key.port, connectTimeout); };
            }
        }

        /// <summary>
        /// Get a socket from the pool, creating a new one if none is available.
        /// </summary>
        public ObrotroPooledSocket getSocket(int timeout)
        {
            Tracer.WriteVerbose("getSocket() called by pool {0}", poolNum);
            poolLock.EnterWriteLock();
            try
            {
                // Taken and moved to in-use inside the write lock so two callers never get the
                // same socket. With none idle the new socket is created outside the lock, so a
                // slow connect does not block the pool.
                if (socketsAvailable.Count > 0)
                {
                    ObrotroPooledSocket socket = socketsAvailable.First();
                    socketsAvailable.Remove(socket);
                    socketsInUse[socket] = SystemTime.Now + this.socketInUseTimeout;

                    Tracer.WriteVerbose("getSocket({0}) exit pool {1}", socket.GetHashCode(), poolNum);
                    return socket;
                }
            }
            finally
            {
                poolLock.ExitWriteLock();
            }

            return createAndAssignSocket(timeout);
        }

        private ObrotroPooledSocket createAndAssignSocket(int timeout)
        {
            ObrotroPooledSocket socket = CreateSocket(timeout);
            poolLock.EnterWriteLock();
            try
            {
                socketsInUse[socket] = SystemTime.Now + this.socketInUseTimeout;
            }
            finally
            {
                poolLock.ExitWriteLock();
            }
            Tracer.WriteVerbose("getSocket({0}) exit pool {1}", socket.GetHashCode(), poolNum);
            return socket;
        }

        /// <summary>
        /// Replaces this sockets impl so any proxy sockets created from this pool automatically inherit the new state. This actually means another socket in use in another thread could also be modified although this is very unlikely as it is generally only performed upon IOException which is almost certainly a socket-wide dead end. E.g. on broken pipe.
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="timeout"></param>
        public void replaceSocket(ObrotroPooledSocket socket, int timeout)
        {
            Tracer.WriteVerbose("replaceSocket({0}) pool {1}", socket.GetHashCode(), poolNum);
            IWingSocket newsocket = null;
            try
            {
                // The old connection is killed first; if creating the new one then fails, the
                // pooled socket keeps a closed impl and callers see the error on their next I/O.
                // Failures are logged, not thrown.
                socket.kill();
                
                newsocket = CreateSocketInternal(timeout);

                socket.merge(newsocket);

                Tracer.WriteVerbose("replaceSocket({0}) exit pool {1}", newsocket.GetHashCode(), poolNum);
                // Cleared on success so the finally block only closes a new connection that was
                // created but not merged.
                newsocket = null;
            }
            catch (Exception ex)
            {
                Tracer.WriteError("Failed to replace socket impl: {0}", ex);
            }
            finally
            {
                if (newsocket != null)
                {
                    Tracer.WriteWarning("Failed to replace socket impl, closing repacement socket impl {0}", newsocket);
                    try
                    {
                        newsocket.Close();
                    }
                    catch (Exception ex)
                    {
                        Tracer.WriteWarning("Failed to close socket impl: {0}", ex);
                    }
                }
            }
        }

        public void AdjustPoolSize(int minPoolSize, int createSocketTimeout)
        {
            Tracer.WriteVerbose("AdjustPoolSize() called on pool {0}", poolNum);

            // remove expired sockets in use in regular time periods
            if (++lastExpiry % 60 == 0) // this checks for expired sockets on every 60th pool-adjust pass
            {
                // we looked at this connection - now decide in write mode if we need to remove it
                using (var locker = new UpgradeableReadLocker(poolLock))
                {
                    locker.EnterUpgradeableReadLock();
                    var now = SystemTime.Now;
                    // Expired sockets are collected under the upgradeable read lock and removed
                    // after upgrading to write, so readers are blocked only when something must
                    // go.
                    var removableSockets = (from x in this.socketsInUse where 
                        x.Value < now select x.Key).ToArray();

                    if (removableSockets.Any())
                    {
                        // critical log message - this should not happen - a socket is in use for a too long time - without any activity
                        // this could mean that our application missed to call close on the socket and that it was still lying around in use for half an hour
                        Tracer.WriteError("AdjustPoolSize() found {0} expired in-use sockets (out of {1} in-use sockets)", removableSockets.Length, socketsInUse.Count);

                        using (var writeLocker = new WriteLocker(poolLock))
                        {
                            writeLocker.EnterWriteLock();
                            // remove socket from inuse
                            foreach (var socket in removableSockets)
                            {
                                socketsInUse.Remove(socket);

                                // kill it, just to make sure it is gone
                                try
                                {
                                    socket.kill();
                                }
                                catch (Exception e)
                                {
                                    Tracer.WriteError("AdjustPoolSize() error killing expired socket: {0}", e);
                                }
                            }
                        }
                    }
                }
            }

            // we look at this connection in read mode ... it only needs to spawn more sockets or throw some sockets away
            // ... so we can run it concurrently with any other pool-related thread
            var socketsToGrow = 0;
            using (var locker = new UpgradeableReadLocker(poolLock))
            {
                locker.EnterUpgradeableReadLock();
                var inUse = this.socketsInUse.Count;
                var available = this.socketsAvailable.Count;
                var total = inUse + available;
                // With nothing in the pool total is 0 and ratio is NaN, which fails both ratio
                // tests; the minimum-size branch handles that case.
                var ratio = (double)available / total;

                Tracer.WriteVerbose("AdjustPoolSize() stats: in use ({0}), available ({1}), ratio ({2})", inUse, available, ratio);

                // there are not even enough pooled sockets (e.g. calling thread killed a socket; we've just cleaned some up)
                if (available < minPoolSize)
                {
                    socketsToGrow = minPoolSize - available;
                }

                // if more than ready-ratio of the total number of threads are in the initial queue (ready for use)
                else if (ratio > (SOCKETS_READY_RATIO + MARGIN))
                {
                    // let pool size shrink towards min-ratio after last thread has returned (thread took at most one socket forever - shrink again towards min-ratio)
                    if (++lastShrink % 4 == 3)
                    {
                        // avoid some oscillation under highly tuned pool conditions
                        var toShrink = (int)(available - (available * SOCKETS_READY_RATIO));
                        if (available - toShrink < minPoolSize)
                        {
                            // Keeps minPoolSize + 2 idle; with available 12 and minimum 10 that is
                            // 0, so no shrink.
                            toShrink = available - minPoolSize - 2; // don't shrink below min threads
                        }
                        // Changes below two sockets are skipped to avoid churn.
                        if (toShrink < 2)
                        {
                            Tracer.WriteVerbose("AdjustPoolSize()ns exit pool {0}", poolNum);
                            return;
                        }
                        shrink(toShrink);
                        lastShrink = 0;
                    }
                }

                // if less than ready-ratio of the threads are in the initial queue, add threads
                else if (ratio < (SOCKETS_READY_RATIO - MARGIN))
                {
                    // Grows to 40% idle of the current total: with 20 in use and 2 idle, (int)(22
                    // * 0.4 - 2) = 6.
                    var toGrow = (int)(total * (SOCKETS_READY_RATIO + MARGIN) - available);
                    if (toGrow < 2)
                    {
                        Tracer.WriteVerbose("AdjustPoolSize()ng exit pool {0}", poolNum);
                        return;
                    }
                    socketsToGrow = toGrow;
                }
            }

            if (socketsToGrow > 0)
                grow(socketsToGrow, createSocketTimeout);

            Tracer.WriteVerbose("AdjustPoolSize() exit pool {0}", poolNum);
        }

        private void grow(int socketsToCreate, int createSocketTimeout)
        {
            Tracer.WriteVerbose("grow() pool {0} by {1}", poolNum, socketsToCreate);

            var newSockets = new List<ObrotroPooledSocket>(socketsToCreate);
            Tracer.WriteVerbose("creating {0} sockets start", socketsToCreate);

            try
            {
                // Sockets are connected outside the lock; creation stops at the first failure and
                // whatever was made is still added.
                for (var i = 0; i < socketsToCreate; i++)
                    newSockets.Add(CreateSocket(createSocketTimeout));
            }
            catch (Exception e)
            {
                //
                // swallow exception because creation of more sockets is really quite optional if server is struggling to create sockets
                //
                Tracer.WriteVerbose("Exception thrown when creating socket no. {0}: {1}", newSockets.Count, e);
            }
                
            Tracer.WriteVerbose("creating sockets end; created {0} of {1}", newSockets.Count, socketsToCreate);

            if (newSockets.Count > 0) // no need to take lock if we found no new sockets to add
            {
                poolLock.EnterWriteLock();
                try
                {
                    socketsAvailable.UnionWith(newSockets);
                }
                finally
                {
                    poolLock.ExitWriteLock();
                }
            }

            Tracer.WriteVerbose("grow() exit pool {0}", poolNum);
        }

        private void shrink(int number)
        {
            poolLock.EnterWriteLock();
            Tracer.WriteVerbose("shrink() pool {0} by {1}", poolNum, number);
            try
            {
                // Take over a HashSet picks an arbitrary subset; materialised before removing so
                // the set is not modified while enumerated.
                var numberToTake = socketsAvailable.Take(number);
                var toShrink = numberToTake.ToList();
                foreach (var socket in toShrink)
                {
                    socketsAvailable.Remove(socket);
                    try
                    {
                        // destroys socket server side
                        socket.kill();
                    }
                    catch (Exception ex)
                    {
                        Tracer.WriteError("kill socket({0}) failed:{1}", socket.GetHashCode(), ex);
                    }
                }
            }
            finally
            {
                poolLock.ExitWriteLock();
            }

            Tracer.WriteVerbose("shrink() exit pool {0}", poolNum);
        }

        public void returnSocket(ObrotroPooledSocket obrotroPooledSocket)
        {
            Tracer.WriteVerbose("returnSocket() pool {0}", poolNum);
            poolLock.EnterWriteLock();
            try
            {
                // A socket that expired and was killed can still be returned here and re-enter the
                // available set with a closed connection.
                socketsInUse.Remove(obrotroPooledSocket);
                socketsAvailable.Add(obrotroPooledSocket);
            }
            finally
            {
                poolLock.ExitWriteLock();
            }
            Tracer.WriteVerbose("returnSocket() exit pool {0}", poolNum);
        }


        public void removeSocket(ObrotroPooledSocket obrotroPooledSocket)
        {
            Tracer.WriteVerbose("removeSocket() pool {0}", poolNum);
            poolLock.EnterWriteLock();
            try
            {
                socketsInUse.Remove(obrotroPooledSocket);
            }
            finally
            {
                poolLock.ExitWriteLock();
            }
            Tracer.WriteVerbose("removeSocket() exit pool {0}", poolNum);
        }

        public void dispose()
        {
        }
    }
}
