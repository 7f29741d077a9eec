using System;
using Obrotro.Diagnostics.Trace;
using Obrotro.Fma.Sdk.Utilities.Logging;

namespace Obrotro.Fma.Sdk.Utilities.Logging
{
    /// <summary>
    /// A log that trace lines are written to; the Trace* extension methods write through it.
    /// </summary>
    public interface IFmaLog
    {
        void LogCdfTrace(Category category, SeverityLevel level, string message, params object[] args);
    }
}

namespace Obrotro.Fma.Sdk.Utilities
{
    /// <summary>
    /// The log source as an <see cref="IFmaLog"/>, and named by its module GUID string.
    /// </summary>
    public partial class LogSourceModule : IFmaLog
    {
        public LogSourceModule(string componentName, string moduleGuid)
            : this(componentName, new Guid(moduleGuid))
        {
        }
    }
}
