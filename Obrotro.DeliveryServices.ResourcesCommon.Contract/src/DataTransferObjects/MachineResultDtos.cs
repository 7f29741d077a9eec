namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects
{
    /// <summary>The answer of a desktop's machine power-off (application/vnd.obrotro.machineresult+xml).</summary>
    public class MachinePowerOffResultDto
    {
        public enum MachinePowerOffStatus
        {
            Success,
            Failure
        }

        public MachinePowerOffStatus Status { get; set; }

        public string ErrorId { get; set; }

        public bool ErrorIdSpecified => !string.IsNullOrEmpty(this.ErrorId);
    }

    /// <summary>The answer of a desktop's assignment to the user (application/vnd.obrotro.machineresult+xml).</summary>
    public class AssignDesktopResultDto
    {
        public enum AssignDesktopStatus
        {
            Success,
            Failure
        }

        public AssignDesktopStatus Status { get; set; }

        public string ErrorId { get; set; }

        public bool ErrorIdSpecified => !string.IsNullOrEmpty(this.ErrorId);
    }
}
