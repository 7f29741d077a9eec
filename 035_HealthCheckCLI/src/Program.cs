/*
 * Runs a command-line health check by logging the call, routing utility messages to the console,
 * extracting built-in scripts and parsing named arguments. Help and CEIP-toggle requests are
 * handled first and return early. Otherwise usage collection is initialized, scripts are updated
 * on request, and, if arguments remain, the command is executed and timed. The exit code comes
 * from the returned error and the shared HealthCheckUtil.CheckStatusCode: an error or -1 gives
 * Exception, 0 gives Normal, and other values give Failure. A thrown exception is logged, recorded
 * with zero duration and reported as an Exception exit.
 */
using System;
using ScoutUtil.Properties;
using ScoutUtil.Utils;
using ScoutUtil.Utils.Common;
using ScoutUtil.Utils.HealthCheck;
using ScoutUtil.Utils.UsageCollection;

namespace HealthCheckCLI
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                Logging.Info("Entered Health Check CLI.");
                Logging.Info("Parameters: " + string.Join(" ", args));
                CliUtil.LogAction = message => Console.WriteLine(message);
                CliUtil.ExtractBuiltInScripts();

                var arguments = CliUtil.ParseParametersByName(args, 0);

                if (CliUtil.IsHelpCommand(arguments))
                {
                    Logging.Info("Showing help message.");
                    CliUtil.Help();
                    return;
                }

                if (CliUtil.IsDisableCeipCommand(arguments))
                {
                    Logging.Info("Set HealthCheckCLI CEIP Toggle.");
                    CliUtil.SetHealthCheckCliCeipToggle(arguments);
                    return;
                }

                // This runs only after the help and CEIP-toggle checks, so those two paths return
                // without initializing the collector.
                CliUtil.InitCeipCollector(arguments);
                if (CliUtil.FetchUpdateScriptsCommand(arguments))
                {
                    Logging.Info("Updating health check scripts.");
                    CliUtil.UpdateScripts();
                    Logging.Info("Update completed.");
                }

                // The start time is taken after any script update, so the reported duration leaves
                // out the update.
                var start = DateTime.Now;
                // With no parsed arguments, the method returns without executing anything or
                // reporting a time.
                if (arguments.Count == 0)
                {
                    return;
                }

                // Execute the command line with parsed arguments.
                var error = CliUtil.ExecuteCommandLine(arguments);
                var duration = DateTime.Now - start;
                UsageCollectionContext.OnHealthCheckCliExecutionTime(HealthCheckUtil.CheckStatusCode.ToString(), duration.TotalSeconds);
                // A non-empty error comes before the status code, so status 0 with an error still
                // exits as Exception.
                if (!string.IsNullOrEmpty(error) || HealthCheckUtil.CheckStatusCode.Equals(-1))
                {
                    Logging.Info("Execute command line with error :" + error);
                    CliUtil.Exit(CliUtil.ExitCodes.Exception, error);
                }
                else if (HealthCheckUtil.CheckStatusCode.Equals(0))
                {
                    CliUtil.Exit(CliUtil.ExitCodes.Normal, Resources.HealthCheckCLI_ResultNormal);
                }
                else
                {
                    CliUtil.Exit(CliUtil.ExitCodes.Failure, Resources.HealthCheckCLI_ResultFailure);
                }
            }
            catch (Exception ex)
            {
                Logging.Error("Exception happened while executing Health Check CLI: " + ex.Message);
                // start is scoped to the try block, so this path reports zero seconds.
                UsageCollectionContext.OnHealthCheckCliExecutionTime(HealthCheckUtil.CheckStatusCode.ToString(), 0);
                CliUtil.Exit(CliUtil.ExitCodes.Exception, string.Format(Resources.HealthCheckCLI_MessageHealthCheckException, ex.Message));
            }
        }
    }
}
