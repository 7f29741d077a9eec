using System;

namespace Obrotro.Xaxd.RateLimiting.Core
{
    /// <summary>
    /// The API cost of the last call made on this thread; null where the service charges none (on-premises).
    /// </summary>
    public static class ObrotroCost
    {
        [ThreadStatic]
        private static long? threadCost;

        public static long? ThreadCost
        {
            get { return threadCost; }
            set { threadCost = value; }
        }
    }
}
