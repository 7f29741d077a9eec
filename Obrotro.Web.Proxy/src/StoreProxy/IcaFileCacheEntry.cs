using System;

namespace Obrotro.Web.StoreProxy
{
    /// <summary>A launch file kept in the session for the LaunchIca request that follows a launch status.</summary>
    public class IcaFileCacheEntry
    {
        public DateTime CacheInsertionTime { get; set; }

        public byte[] IcaFileBytes { get; set; }
    }
}
