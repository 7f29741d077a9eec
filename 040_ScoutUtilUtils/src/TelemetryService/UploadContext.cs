namespace ScoutUtil.Utils.TelemetryService
{
    public static class UploadContext
    {
        /// <summary>The upload journal; callers that run outside an upload check it for null.</summary>
        public static Journal journal = new Journal();
    }
}
