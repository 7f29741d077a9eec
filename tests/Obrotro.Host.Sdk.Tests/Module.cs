using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Obrotro.Host.Sdk;

namespace Obrotro.Host.Sdk.Tests
{
    /// <summary>
    /// Runs PowerShell commands with the snap-in imported the way its users load it: Import-Module of the built DLL.
    /// </summary>
    internal static class Module
    {
        private static readonly InitialSessionState Session = CreateSession();

        private static InitialSessionState CreateSession()
        {
            var state = InitialSessionState.CreateDefault2();
            state.ImportPSModule(new[] { typeof(SdkHostingUnitServiceClient).Assembly.Location });
            return state;
        }

        public static PSObject[] Run(string script)
        {
            using (var ps = PowerShell.Create(Session))
            {
                return ps.AddScript(script).Invoke().ToArray();
            }
        }

        /// <summary>
        /// Runs a command that must fail and gives the error record it ended with.
        /// </summary>
        public static ErrorRecord Fail(string command)
        {
            var result = Run("try { " + command + " -ErrorAction Stop } catch { $_ }");
            return (ErrorRecord)result.Single().BaseObject;
        }
    }
}
