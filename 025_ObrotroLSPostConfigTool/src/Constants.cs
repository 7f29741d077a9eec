using System;
using System.Windows.Forms;

namespace Obrotro.LSPostConfigTool
{
    /// <summary>
    /// This class contains all the constants used in Obrotro Licensing Server Post Configuration Tool
    /// </summary>
    public sealed class Constants
    {
        /// <summary>
        /// Lmadmin.exe Fully qualified name along with slash appended at the end
        /// </summary>
        public const String LMAdminExe = "\\lmadmin.exe";

        /// <summary>
        /// LsportUtil.exe Fully qualified name along with slash appended at the end
        /// </summary>
        public const String LSPortUtilExe = "\\lsportutil.exe";

        /// <summary>
        /// AdminChangeP.exe Fully qualified name along with slash appended at the end
        /// </summary>
        public const String AdminChangePExe = "\\LSPostConfigHelper.exe";

        /// <summary>
        /// Fully qualified ls folder name along with slash appended at the end
        /// </summary>
        public const String LSFolderName = "\\ls";

        /// <summary>
        /// Fully qualified MyFiles folder name along with slash appended at the end
        /// </summary>
        public const String MyFilesFolderName = "\\MyFiles";

        /// <summary>
        /// Fully qualified lmadmin name
        /// </summary>
        public const String LMAdminExeWithoutSlash = "lmadmin.exe";

        /// <summary>
        /// Fully qualified name of the Licensing Customer Service binary along with slash appended at the end
        /// </summary>
        public const String LCSEndpointExe = "\\Obrotro.LicensingConfig.SdkWcfEndpoint.exe";

        /// <summary>
        /// SSL policy for the config.xml file like obrotro
        /// </summary>
        public const String ConfigFileCipherAttr = "ALL:!ADH:RC4+RSA:+HIGH:-MEDIUM:-LOW:+SSLv3:+TLSv1:-SSLv2:-EXP";

        #region Return codes
        /// <summary>
        /// The install has been successful
        /// </summary>
        public const int LMAdminPCSuccess = 0;

        /// <summary>
        /// Invalid number of parameters passed to lmadmin.exe
        /// </summary>
        public const int LMAdminPCIncorrectArgs = 1;

        /// <summary>
        /// This is an upgrade. It should be a RUNONCE install
        /// </summary>
        public const int LMAdminPCRunOnce = 2;

        /// <summary>
        /// The License file directory was not found
        /// </summary>
        public const int LMAdminPCLicFileLocNotFound = 3;

        /// <summary>
        /// The Ls Root was not found
        /// </summary>
        public const int LMAdminPCLsRootLocNotFound = 4;

        /// <summary>
        /// The Inputs to the constructor of Admin class are invalid
        /// </summary>
        public const int LMAdminPCInvalidInputs = 5;

        /// <summary>
        /// The Install stage input is invalid
        /// </summary>
        public const int LMAdminPCInvalidInstallStage = 6;

        /// <summary>
        /// Any exception in Admin.cs will result in this return code
        /// </summary>
        public const int LMAdminPCException = 7;

        /// <summary>
        /// LS Port is already in use and user does not want to change it
        /// </summary>
        public const int LMAdminPCLSPortInUse = 8;

        /// <summary>
        /// VD Rendezvous port is in use and user does not want to change it but ignore it
        /// </summary>
        public const int LMAdminPCVDPortInUse = 9;

        /// <summary>
        /// Web port is in use and user does not want to change it
        /// </summary>
        public const int LMAdminPCWebPortInUse = 10;

        /// <summary>
        /// Admin password could not be changed
        /// </summary>
        public const int LMAdminPCCannotChangeAdminDetails = 11;

        /// <summary>
        /// lmadmin.exe could not be started at the end of install
        /// </summary>
        public const int LMAdminPCCannotRunLMAdmin = 12;

        /// <summary>
        /// This is a subsequent install and the admin password and admin email id is not going to be changed
        /// </summary>
        public const int LMAdminPCUnchangedAdminP = 13;

        /// <summary>
        /// There was an error in changing the reg key RegClustering to NO
        /// in rundll during upgrade
        /// </summary>
        public const int LMAdminPCClusterRegError = 14;

        /// <summary>
        /// Temporary directory could not be retrieved from Windows file system
        /// </summary>
        public const int LMAdminPCCannotGetTempDir = 15;

        /// <summary>
        /// Cannot run lsportutil.exe
        /// </summary>
        public const int LMAdminPCLSPortUtilError = 16;

        /// <summary>
        /// Some error in seting upgrade registry key
        /// </summary>
        public const int LMAdminPCUpgradeError = 17;

        /// <summary>
        /// VD Rendezvous port can not be set because identified as invalid
        /// </summary>
        public const int LMAdminPCVDPortInvalid = 18;

        /// <summary>
        /// LS port can not be set because identified as invalid
        /// </summary>
        public const int LMAdminPCLSPortInvalid = 19;

        /// <summary>
        /// Web port can not be set because identified as invalid
        /// </summary>
        public const int LMAdminPCWebPortInvalid = 20;

        /// <summary>
        /// Admin Password can not be set because identified as invalid
        /// </summary>
        public const int LMAdminPCPasswordInvalid = 21;

        /// <summary>
        /// Same ports have been entered
        /// </summary>
        public const int LMAdminPCSamePorts = 22;

        /// <summary>
        /// The config location(LS Root\config\config.xml) could not be found when 
        /// LMAdmin.exe was started.
        /// </summary>
        public const int LMAdminConfigLocationNotFound = 23;

        /// <summary>
        /// An error occured while reading config.xml file.
        /// </summary>
        public const int LMAdminServerXmlError = 24;

        /// <summary>
        /// The LS service is not existing or start type is not good.
        /// </summary>
        public const int LMAdminPCServiceStartTypeError = 25;

        /// <summary>
        /// Licensing Customer Service install location could not be found when 
        /// LMAdmin.exe was started.
        /// </summary>
        public const int LMAdminLCSInstallLocNotFound = 26;

        /// <summary>
        /// An error occured while reading LS registry settings.
        /// </summary>
        public const int LMAdminPCLsRegistryReadError = 27;

        /// <summary>
        /// Call to Cloud Account Endpoint (LS to Cloud Preview) failed
        /// </summary>
        public const int LMAdminPCCannotRunEndpoint = 28;

        /// <summary>
        /// Cannot acquire the mutex as another instance of the tool is running.
        /// </summary>
        public const int LMAdminPCAnotherInstanceOfToolRunning = 29;
        
        /// <summary>
        /// Cannot write to the Registry as GUID entry cannot be found
        /// </summary>
        public const int LMAdminPCGUIDNotFound = 30;

        /// <summary>
        /// WSL port is already in use and user does not want to change it
        /// </summary>
        public const int LMAdminPCWSLPortInUse = 31;

        /// <summary>
        /// WSL port can not be set because identified as invalid
        /// </summary>
        public const int LMAdminPCWslPortInvalid = 32;

        /// <summary>
        /// Direct Install code.
        /// </summary>
        public const int LMAdminPCCaseDirectInstall = 100;

        /// <summary>
        /// Special case of LS upgrade with PC.
        /// </summary>
        public const int LMAdminPCCaseLSUpgrade = 101;

        /// <summary>
        /// Special case of Lmadmin upgrade with PC.
        /// </summary>
        public const int LMAdminPCCaseLMAdminUpgrade = 102;

        /// <summary>
        /// Return codes of the tool's own start-up checks, out of the codes above
        /// </summary>
        public enum RETURN_TYPE
        {
            /// <summary>
            /// These members reuse the public return codes, so the tool's start-up failures report
            /// the same numbers as the matching LMAdminPC constants. Renumbering one of those
            /// constants renumbers the enum member with it. Since both are const, callers hold the
            /// copied value until they are rebuilt. All four values lie in the 0-32 error range,
            /// apart from the 100-102 install-case codes.
            /// </summary>
            SILENT_MODE_ARG_INVALID = LMAdminPCIncorrectArgs,
            /// <summary>
            /// An unexpected failure reports 7, the same code as any exception.
            /// </summary>
            RC_ERROR_GENERIC = LMAdminPCException,
            /// <summary>
            /// Reports 29 when another running instance holds the mutex.
            /// </summary>
            INSTANCE_ALREADY_EXIST = LMAdminPCAnotherInstanceOfToolRunning,
            /// <summary>
            /// A missing GUID registry entry reports 30 and is treated as an improper installation.
            /// </summary>
            IMPROPER_INSTALLATION = LMAdminPCGUIDNotFound
        }
        #endregion

        #region Port constants
        /// <summary>
        /// String to be put in the text file when LMAdmin is to use the default ports
        /// </summary>
        public const String LMAdminPCUseDefaultPort = "0";

        /// <summary>
        /// Default LS port to be used
        /// </summary>
        public const String LMAdminPCLSDefaultPort = "27000";

        /// <summary>
        /// Default VD port to be used
        /// </summary>
        public const String LMAdminPCVDDefaultPort = "7279";

        /// <summary>
        /// Default web port to be used
        /// </summary>
        public const String LMAdminPCWebDefaultPort = "8082";

        /// <summary>
        /// Default WSL port to be used
        /// </summary>
        public const String LMAdminPCWslDefaultPort = "8083";
        #endregion

        #region Port in use detection constants
        /// <summary>
        /// This signifies that the user has not set the variable and so advanced port
        /// information has been generated by Obrotro
        /// </summary>
        public const String LMAdminPCEnableLACUnset = "-1";

        /// <summary>
        /// This signifies that the user has set the variable to false
        /// </summary>
        public const String LMAdminPCEnableLACFalse = "0";

        /// <summary>
        /// This signifies that the user has set the variable to true
        /// </summary>
        public const String LMAdminPCEnableLACTrue = "1";
        #endregion

        #region Event log constants
        /// <summary>
        /// Gets or sets Event log base string.
        /// </summary>
        public const int LMAdminPCEventLogBaseNum = 6000;
        #endregion

        #region Default Port constants
        /// <summary>
        /// Gets or sets LCS default port Number.
        /// </summary>
        public const int LCSPort = 80;

        /// <summary>
        /// Port starting range for vd and web port.
        /// </summary>
        public const int LMAdminPCPortMin = 1;

        /// <summary>
        /// Port ending range for vd and web port.
        /// </summary>
        public const int LMAdminPCPortMax = 65534;
        #endregion

        #region Service Name Constants
        /// <summary>
        /// Licensing Service name.
        /// </summary>
        public const string LSServiceName = "Obrotro Licensing";

        /// <summary>
        /// Web Services for Licensing service name.
        /// </summary>
        public const string WSLServiceName = "ObrotroWebServicesForLicensing";
        #endregion


        #region Misc
        /// <summary>
        /// Default Admin String
        /// </summary>
        public const String LMAdminDefaultAdminString = ".";

        /// <summary>
        /// Contains Reg key name indicating that it is an upgrade
        /// </summary>
        public const String LMAdminUpgradeFromKey = "UpgradeFrom";

        /// <summary>
        /// Contains Reg key name indicating that it is an upgrade
        /// </summary>
        public const String LMAdminUpgradeKey = "Upgrade";

        /// <summary>
        /// Contains Reg Key name for indicating that clustering code should be run on upgrade
        /// </summary>
        public const String LMAdminClusteringRegKey = "RegClustering";

        /// <summary>
        /// Contains Reg Key name for indicating that clustering code should be run on smart upgrade
        /// </summary>
        public const String LMAdminClusteringSetupKey = "SetUpClustering";

        /// <summary>
        /// Registry key value name for LCM upgrade
        /// </summary>
        public const string LMCUpgradeKey = "LMC";

        /// <summary>
        /// Contains the Obrotro Startup Licence file name and is used to move the file
        /// </summary>
        public const String ObrotroStartupLicName = "obrotro_startup.lic";

        /// <summary>
        /// Contains the temporary Obrotro Licence file name and is used to move the file
        /// </summary>
        public const String ObrotroStartupLicTempName = "obrotro_startup.lic.new";

        /// <summary>
        /// Registry key name for RD Location
        /// </summary>
        public const String LMAdminRDLocation = "RDLocation";

        /// <summary>
        /// String name for the 'value' item in registry key
        /// </summary>
        public const String LMAdminDefaultLocaleValue = "value";

        /// <summary>
        /// String for the root registry key
        /// </summary>
        public const String LMAdminRootRegKeyValue = "Root";

        /// <summary>
        /// String for the config registry key
        /// </summary>
        public const String LMAdminConfigRegKeyValue = "config";

        /// <summary>
        /// String for the PostConfigToolDir registry key
        /// </summary>
        public const String LMAdminPostConfigToolDir = "PostConfigToolDir";

        /// <summary>
        /// String for the wsl_Install_Dir registry key
        /// </summary>
        public const String WSLInstallDir = "wsl_Install_Dir";

        /// <summary>
        /// String for the LCSInstallDir registry key
        /// </summary>
        public const String LMAdminLCSInstallLocRegKeyValue = "LCSInstallDir";

        /// <summary>
        /// Jazz v1 version
        /// </summary>
        public const string JazzV1Version = "1.0.0.0";

		/// <summary>
        /// CSIDL_COMMON_PROGRAMS
        /// </summary>
        public const int CommonProgramsId = 0x17;

        /// <summary>
        /// MAX_PATH
        /// </summary>
        public const int MAX_PATH = 260;
        #endregion

        /// <summary>
        /// The private constructor, together with sealed, means the class is never created or
        /// derived from; it only holds constants.
        /// </summary>
        private Constants()
        {
        }
    }
}
