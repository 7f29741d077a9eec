namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects.SessionResult
{
    /// <summary>The answer of a disconnect or logoff of sessions (application/vnd.obrotro.sessionresult+xml).</summary>
    public class SessionResultDto
    {
        public SessionResultStatusDto Status { get; set; }
    }

    public enum SessionResultStatusDto
    {
        Success,
        Failure
    }
}
