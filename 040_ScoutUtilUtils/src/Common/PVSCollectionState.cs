namespace ScoutUtil.Utils.Common
{
    /// <summary>State of a provisioning-server task, compared with the task's State number.</summary>
    public enum PVSCollectionState
    {
        Started,
        Cancelled,
        Completed,
        Unknown
    }
}
