namespace ScoutUtil.Utils.Common
{
    /// <summary>Product roles a machine can hold, as the role-detection script reports them.</summary>
    public enum InstallationType
    {
        None,
        XDDDC,
        XDVDA,
        StoreFront,
        PVS,
        SPA,
        XDConnector
    }
}
