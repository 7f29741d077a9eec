namespace ScoutUtil.Utils.HealthCheck
{
    public static class HealthCheckUtil
    {
        /// <summary>Result of the last check run: -1 it could not run, 0 it passed, any other value it failed.</summary>
        public static int CheckStatusCode;
    }
}
