/*
 * Identifies one cached connection by server name, port, endpoint address and binding. Value
 * equality lets a cache reuse a connection when all four match.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Host.Sdk.Utility
{
    internal class ConnectionSpec : IEquatable<ConnectionSpec>
    {
        public ConnectionSpec(string serverName,
            int port,
            string address,
            SdkBinding sdkBinding)
        {
            ServerName = serverName;
            Port = port;
            Address = address;
            SdkBinding = sdkBinding;
        }

        internal string ServerName { get; private set; }

        internal int Port { get; private set; }

        internal string Address { get; private set; }

        internal SdkBinding SdkBinding { get; private set; }

        public override bool Equals(object obj)
        {
            return Equals(obj as ConnectionSpec);
        }

        public override int GetHashCode()
        {
            return ServerName.GetHashCode() ^ Port ^ Address.GetHashCode() ^ (int)SdkBinding;
        }

        public bool Equals(ConnectionSpec other)
        {
            // Strings are compared ordinally and case-sensitively, so "Server" and "server" count
            // as different specs and get separate connections.
            return other != null && (other.ServerName == ServerName && other.Port == Port && other.Address == Address && other.SdkBinding == SdkBinding);
        }
    }
}
