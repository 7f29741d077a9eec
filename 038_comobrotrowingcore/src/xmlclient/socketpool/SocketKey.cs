using System;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
    /// <summary>
    /// Holds a key to identify a socket by host and port. Used in the hashcode to separate different sockets as they only have differing ports.
    /// </summary>
    internal class SocketKey
    {
        protected internal string host;
        protected internal int port;

        private readonly int hash;
        private readonly string toString;

        internal SocketKey(string host, int port)
        {
            this.host = host;
            this.port = port;
            // Hash is cached because the fields are fixed at construction; host must not be null.
            this.hash = host.GetHashCode() ^ port;
            this.toString = string.Format("Key: {0}:{1}", host, port);
        }

        public override bool Equals(object o)
        {
            // Types must match exactly, so a subclass key never equals a plain key with the same
            // host and port. A null argument throws.
            if (!this.GetType().Equals(o.GetType()))
            {
                return false;
            }

            var test = (SocketKey)o;
            return host == test.host && port == test.port;
        }

        public override int GetHashCode()
        {
            return hash;
        }

        public override string ToString()
        {
            return toString;
        }
    }
}
