namespace Obrotro.ConfigurationLogging.Client
{
    /// <summary>
    /// Interface declares method to emmit logs
    /// </summary>
    public interface IConfigurationLoggingLogger
    {
        /// <summary>
        /// Emmit log
        /// </summary>
        /// <param name="format">Log format</param>
        /// <param name="args">Log arguments</param>
        void TraceMsg(string format, params object[] args);
    }
}
