/*
 * Registers the configuration logging trace module, identified by the name and GUID in its
 * attribute, and marks it for installer tools.
 */
using System.ComponentModel;
using Obrotro.Diagnostics;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    [TracingModule("Configuration Logging", "8E4C3DA3-2705-4d45-9597-9C0BAC6D2BE0")]
    [RunInstaller(true)]
    public class SdkTraceModule : TraceModule
    {
    }
}
