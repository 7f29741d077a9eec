using System;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Xunit;

namespace Obrotro
{
    /// <summary>
    /// Runs PowerShell commands with the snap-in imported the way its users load it: Import-Module of the built DLL.
    /// The snap-in is the assembly that the test project is named after ("X.Tests" tests X), copied beside it.
    /// </summary>
    internal static class Module
    {
        private static readonly InitialSessionState Session = CreateSession();

        private static InitialSessionState CreateSession()
        {
            var tests = typeof(Module).Assembly;
            var snapIn = tests.GetName().Name.Substring(0, tests.GetName().Name.Length - ".Tests".Length);
            var state = InitialSessionState.CreateDefault2();
            state.ImportPSModule(new[] { Path.Combine(Path.GetDirectoryName(tests.Location), snapIn + ".dll") });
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

        /// <summary>
        /// Runs a command that must reach the admin connection, whose Windows message-security binding the .NET WCF
        /// client refuses here, and gives the cmdlet's error record.
        /// </summary>
        public static ErrorRecord AssertReachesConnection(string command)
        {
            var error = Fail(command);
            Assert.StartsWith("Obrotro.XDPowerShell.Status.CommunicationError,", error.FullyQualifiedErrorId);
            if (!OperatingSystem.IsWindows())
            {
                Assert.IsType<PlatformNotSupportedException>(error.Exception.InnerException);
            }

            return error;
        }

        /// <summary>
        /// Runs a command that the cmdlet's own validation must refuse with the given error id.
        /// </summary>
        public static void AssertRefused(string command, string errorId)
        {
            Assert.StartsWith(errorId + ",", Fail(command).FullyQualifiedErrorId);
        }
    }
}
