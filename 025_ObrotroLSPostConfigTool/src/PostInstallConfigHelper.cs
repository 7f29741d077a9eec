using System.Windows.Forms;
using System.ServiceProcess;
using Microsoft.Win32;
using Obrotro.LSPostConfigTool.Properties;

namespace Obrotro.LSPostConfigTool
{
    public enum WaitForService
    {
        /// <summary>
        /// To Wait for not running state to running state transition.
        /// </summary>
        ToStart,
        /// <summary>
        /// To Wait for running state to not running state transition.
        /// </summary>
        ToStop,
        /// <summary>
        /// To Wait for running state to paused state transition.
        /// </summary>
        ToPause
    }

    public enum WindowsServiceStatus
    {
        /// <summary>
        /// This value signals that waiting of service to reach expected status is none.
        /// </summary>
        None,
        /// <summary>
        /// This value signals that service is not found in windows services.
        /// </summary>
        ServiceNotFound = None,
        /// <summary>
        /// This value signals that service attained expected status.
        /// </summary>
        Successful,
        /// <summary>
        /// This value signals that service could not be started or stopped or paused.
        /// </summary>
        Failed,
        /// <summary>
        /// This value signals that service operation has timed out.
        /// </summary>
        TimedOut
    }

    /// <summary>
    /// Holds the four numeric parts of a version, from the major number down to the build number.
    /// </summary>
    struct VERSION
    {
        public int Major;
        public int Minor;
        public int SubMinor;
        public int build;
    }

}
