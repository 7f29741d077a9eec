using System;

namespace Obrotro.ConfigurationLogging.Sdk.Utility
{
    /// <summary>
    /// Class to house information about a connection.  Used as a key in our connection dictionary.
    /// </summary>
    internal class ConnectionSpec : IEquatable<ConnectionSpec>
    {
        /// <summary>
        /// Creates a ConnectionSpec for use by the AdminConnection class.
        /// </summary>
        /// <param name="serverName">The server name with which to connect</param>
        /// <param name="port">The port on which to connect</param>
        /// <param name="address">The address of the service</param>
        /// <param name="sdkBinding">The binding to use</param>
        public ConnectionSpec(string serverName, int port, string address, SdkBinding sdkBinding)
        {
            this.ServerName = serverName;
            this.Port = port;
            this.Address = address;
            this.SdkBinding = sdkBinding;
        }

        /// <summary>
        /// Gets the server name
        /// </summary>
        internal string ServerName { get; private set; }

        /// <summary>
        /// Gets the port number
        /// </summary>
        internal int Port { get; private set; }
        /// <summary>
        /// Gets the address
        /// </summary>
        internal string Address { get; private set; }
        /// <summary>
        /// Gets the binding type
        /// </summary>
        internal SdkBinding SdkBinding { get; private set; }

        #region Equals and Hash Overrides
        /// <summary>
        /// Two specs are equal only when all four fields match exactly, with case-sensitive names.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as ConnectionSpec);
        }

        public override int GetHashCode()
        {
            // Server name and address must not be null, or hashing throws when used as a
            // dictionary key.
            return this.ServerName.GetHashCode() ^ this.Port ^ this.Address.GetHashCode() ^ (int)this.SdkBinding;
        }

        public bool Equals(ConnectionSpec other)
        {
            // Compares strings by ordinal value, so "Host" and "host" give separate cached
            // connections.
            return other != null && other.ServerName == this.ServerName && other.Port == this.Port && other.Address == this.Address && other.SdkBinding == this.SdkBinding;
        }
        #endregion
    }
}
