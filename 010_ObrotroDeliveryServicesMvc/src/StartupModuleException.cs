/*
 * Exception type with no state of its own, forwarding any message to the base Exception.
 */
using System;

namespace Obrotro.DeliveryServices.Mvc
{
    [Serializable]
    public class StartupModuleException : Exception
    {
        public StartupModuleException()
        {
        }

        public StartupModuleException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception reachable through InnerException.
        /// </summary>
        public StartupModuleException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
