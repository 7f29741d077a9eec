using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Obrotro.ConfigurationLogging.Sdk.Diagnostics;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    /// <summary>
    /// Helper methods to manage operations directly in the database.
    /// </summary>
    public static class LocalDatabaseOperations
    {
        /// <summary>
        /// This specifies that an error (an invalid user login) occurred when a connection to a SQL Server database was attempted.
        /// </summary>
        public const int FailedLogin = 18456;

        /// <summary>
        /// The number of attempts for conneting to the database.
        /// </summary>
        private const int TryCount = 5;

        /// <summary>
        /// The delay between each retry.
        /// </summary>
        private const int RetryDelaySeconds = 1;

        /// <summary>
        /// Executes the stored procedure to delete operations from the database (to prevent them from being transferred to the site).
        /// </summary>
        /// <param name="databaseConnection">The database connection string.</param>
        /// <param name="startRange">Optional: The start time range of the operations.</param>
        /// <param name="endRange">Optional:  The end time range of the operations.</param>
        /// <param name="deleteIncomplete">If set to <c>true</c>, deletes the incomplete operations only.</param>
        /// <param name="deletionLogUid">Optional: The deleted operations will be logged under the specified log id (guid).</param>
        public static void DeleteOperations(string databaseConnection, DateTime? startRange, DateTime? endRange, bool deleteIncomplete, Guid? deletionLogUid)
        {
            Logger.TraceMsg("Performing delete operation...");
            Logger.TraceMsg("Connection: {0}", MaskPassword(databaseConnection));
            Logger.TraceMsg("Start Range: {0}", startRange.HasValue ? startRange.ToString() : "NOT SET");
            Logger.TraceMsg("End Range: {0}", endRange.HasValue ? endRange.ToString() : "NOT SET");
            Logger.TraceMsg("Delete Incomplete: {0}", deleteIncomplete);

            // Counts the attempts reported in the trace below; it is captured by the lambda but
            // not incremented here, so every attempt logs the same number.
            int attemptCount = 1;
            ExecuteAndRetryCommandInTransaction(
                databaseConnection,
                command =>
                {
                    // Set the call for the stored procedure
                    Logger.TraceMsg("Calling Stored Procedure (Attempt: {0})", attemptCount);

                    // Each retry gets a fresh connection and command, so the parameters are added
                    // once per attempt and never pile up on a reused command.
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "ConfigLoggingSchema.DeleteOperations";
                    // A null range is passed as DBNull so the procedure sees SQL NULL; a bare null
                    // would leave the parameter with no value at all.
                    command.Parameters.Add(new SqlParameter("@StartTimeRange", startRange ?? (object)DBNull.Value));
                    command.Parameters.Add(new SqlParameter("@EndTimeRange", endRange ?? (object)DBNull.Value));
                    command.Parameters.Add(new SqlParameter("@IncludeIncomplete", deleteIncomplete));
                    // With no log id given, the procedure receives NULL for @DeletionLogUid.
                    command.Parameters.Add(new SqlParameter("@DeletionLogUid", deletionLogUid ?? (object)DBNull.Value));


                    // If this throws, the transaction is disposed without a commit and the
                    // deletion is rolled back before the next attempt.
                    int result = command.ExecuteNonQuery();
                    Logger.TraceMsg("ExecuteNonQuery result: {0}", result);
                });
        }

        /// <summary>
        /// Opens the database connection, starts a transaction, executes the given operation, and retries up to TryCount attempts if the operation fails.
        /// </summary>
        /// <param name="databaseConnection">The database connection string.</param>
        /// <param name="operation">The operation (that's given the SQL command) to execute in a transaction.</param>
        /// <exception cref="System.Exception">The operation failed on every attempt.</exception>
        private static void ExecuteAndRetryCommandInTransaction(string databaseConnection, Action<SqlCommand> operation)
        {
            // Holds the latest failure; it is overwritten on each failing attempt, so only the
            // last exception is rethrown.
            Exception finalFailure = null;

            for (int i = 0; i < TryCount; i++)
            {
                try
                {
                    Logger.TraceMsg("Database operation attempt: {0}", i + 1);

                    // A new connection per attempt means a broken connection from a failed attempt
                    // is never reused.
                    using (SqlConnection connection = new SqlConnection(databaseConnection))
                    {
                        Logger.TraceMsg("Opening database connection");
                        connection.Open();
                        // Commit is the last step inside the using blocks; disposing an
                        // uncommitted transaction rolls it back, so a failure anywhere leaves the
                        // database unchanged.
                        using (SqlTransaction transaction = connection.BeginTransaction())
                        {
                            // Create a command on the connection sharing the same transaction as the beginning
                            using (SqlCommand command = connection.CreateCommand())
                            {
                                // The command must be enlisted in the transaction explicitly;
                                // SqlClient rejects executing a command on a connection with a
                                // pending local transaction otherwise.
                                command.Transaction = transaction;

                                Logger.TraceMsg("Executing database operation...");
                                operation(command);

                                Logger.TraceMsg("Committing transaction...");
                                transaction.Commit();
                            }
                        }
                    }

                    // Exit loop successfully.
                    finalFailure = null;
                    break;
                }
                catch (SqlException e)
                {
                    Logger.TraceMsg("Database operation error occurred");
                    Logger.TraceMsg("SqlException number: " + e.Number);
                    Logger.TraceMsg("SqlException state: " + e.State);
                    Logger.TraceMsg(e.ToString());

                    // If this login error occurred, it will probably not fix itself, so we return immediately
                    if (e.Number == FailedLogin)
                    {
                        // A failed login ends the loop at once with the original stack trace,
                        // skipping the remaining attempts and delays.
                        throw;
                    }
                    else
                    {
                        // Any other SQL error is kept and the loop tries again.
                        finalFailure = e;
                    }
                }
                catch (Exception e)
                {
                    Logger.TraceMsg("Database operation error occurred");
                    Logger.TraceMsg(e.ToString());
                    // Non-SQL failures, including exceptions raised by the operation itself, are
                    // retried the same way.
                    finalFailure = e;
                }

                // Reached only after a failure, since success breaks out first. The delay also
                // runs after the last attempt, so five failures take about five seconds before the
                // throw.
                Thread.Sleep(TimeSpan.FromSeconds(RetryDelaySeconds));
            }

            // Null only when an attempt succeeded; a later success clears any earlier failure
            // before breaking out.
            if (finalFailure != null)
            {
                // Rethrowing here resets the exception's stack trace to this line.
                throw finalFailure;
            }
        }

        /// <summary>
        /// Returns the connection string with any password value hidden, for tracing.
        /// </summary>
        /// <param name="databaseConnection">The database connection string.</param>
        private static string MaskPassword(string databaseConnection)
        {
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(databaseConnection);
                if (!string.IsNullOrEmpty(builder.Password))
                {
                    builder.Password = "*****";
                }

                return builder.ConnectionString;
            }
            catch (ArgumentException)
            {
                return "(unreadable)";
            }
        }
    }
}
