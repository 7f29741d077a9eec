/*
 * Identifies a pooled multiplexed SSL connection by relay proxy, final host and port, and
 * connection model, so each distinct combination gets its own pool. The hash and text are computed
 * once, so the fields should not be changed after construction.
 */
using System;
using com.obrotro.sdk.security.ssl;

namespace com.obrotro.wing.core.xmlclient.socketpool
{
	/// <summary>
	/// Extends <seealso cref="SocketKey"/> with a relay proxy and a connection model. Used for multiplexed SSL sockets in <seealso cref="SocketPool"/>.
	/// </summary>
	class MultiplexedSslSocketKey : SocketKey
	{
		protected internal string proxy;
		protected internal int proxyPort;

		protected internal ConnectionModel model;

		private readonly int hash;
		private readonly string toString;

		internal MultiplexedSslSocketKey(string proxy, int proxyPort, string host, int port, ConnectionModel model) : base(host, port)
		{
			this.proxy = proxy;
			this.proxyPort = proxyPort;
			this.model = model;
			// Proxy must be non-null. Model is left out of the hash, so keys that differ only by
			// model share a hash but still compare unequal.
			this.hash = base.GetHashCode() ^ proxy.GetHashCode() ^ proxyPort;
			this.toString = string.Format("{0}, proxy={1}:{2}, model={3}", base.ToString(), proxy, proxyPort, model);
		}

		public override bool Equals(object o)
		{
			// Rejects null and other types before the cast below.
			if (!(o is MultiplexedSslSocketKey))
			{
				return false;
			}

			var other = (MultiplexedSslSocketKey) o;
			var test = base.Equals(other) && proxy == other.proxy && proxyPort == other.proxyPort && model.Equals(other.model);
			return test;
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
