using System;

namespace com.obrotro.wi.config
{
    /// <summary>
    /// Thrown when a WING configuration is invalid; its message describes the fault.
    /// </summary>
    [Serializable]
    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message) : base(message)
        {
        }
    }
}
