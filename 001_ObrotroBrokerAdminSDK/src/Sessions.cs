using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK", Name="SessionLinger")]
    public class SessionLinger : IReferenceableSdkObject
    {
        [OptionalField()]
        private string[] AssociatedUserFullNamesField;
        
        [OptionalField()]
        private string[] AssociatedUserNamesField;
        
        [OptionalField()]
        private string[] AssociatedUserSIDsField;
        
        [OptionalField()]
        private string[] AssociatedUserUPNsField;
        
        [OptionalField()]
        private string DesktopGroupNameField;
        
        [OptionalField()]
        private int DesktopGroupUidField;
        
        [OptionalField()]
        private bool EnabledField;
        
        [OptionalField()]
        private int MaxAverageLoadThresholdField;
        
        [OptionalField()]
        private int MaxLoadPerMachineThresholdField;
        
        [OptionalField()]
        private System.TimeSpan MaxTimeBeforeDisconnectField;
        
        [OptionalField()]
        private System.TimeSpan MaxTimeBeforeTerminateField;
        
        [OptionalField()]
        private bool UserFilterEnabledField;

        private bool constructedByName;

        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames 
        {
            get 
            {
                return AssociatedUserFullNamesField;
            }
            set 
            {
                AssociatedUserFullNamesField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserNames 
        {
            get 
            {
                return AssociatedUserNamesField;
            }
            set 
            {
                AssociatedUserNamesField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserSIDs 
        {
            get 
            {
                return AssociatedUserSIDsField;
            }
            set 
            {
                AssociatedUserSIDsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs 
        {
            get 
            {
                return AssociatedUserUPNsField;
            }
            set 
            {
                AssociatedUserUPNsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string DesktopGroupName 
        {
            get 
            {
                return DesktopGroupNameField;
            }
            set 
            {
                DesktopGroupNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int DesktopGroupUid 
        {
            get 
            {
                return DesktopGroupUidField;
            }
            set 
            {
                DesktopGroupUidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool Enabled 
        {
            get 
            {
                return EnabledField;
            }
            set 
            {
                EnabledField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int MaxAverageLoadThreshold 
        {
            get 
            {
                return MaxAverageLoadThresholdField;
            }
            set 
            {
                MaxAverageLoadThresholdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int MaxLoadPerMachineThreshold 
        {
            get 
            {
                return MaxLoadPerMachineThresholdField;
            }
            set 
            {
                MaxLoadPerMachineThresholdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.TimeSpan MaxTimeBeforeDisconnect 
        {
            get 
            {
                return MaxTimeBeforeDisconnectField;
            }
            set 
            {
                MaxTimeBeforeDisconnectField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.TimeSpan MaxTimeBeforeTerminate 
        {
            get 
            {
                return MaxTimeBeforeTerminateField;
            }
            set 
            {
                MaxTimeBeforeTerminateField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool UserFilterEnabled 
        {
            get 
            {
                return UserFilterEnabledField;
            }
            set 
            {
                UserFilterEnabledField = value;
            }
        }

        public SessionLinger(string val)
        {
            DesktopGroupName = val;
            constructedByName = true;
        }

        public SessionLinger(int val)
        {
            DesktopGroupUid = val;
        }

        public SessionLinger(PSObject obj)
        {
            foreach (var p in obj.Properties.Where(p => p.Name.Equals("DesktopGroupUid")))
            {
                if (p.TypeNameOfValue == "System.Int32")
                {
                    object tempVal = p.Value;
                    if (tempVal is PSObject) tempVal = ((PSObject)p.Value).BaseObject;
                    DesktopGroupUid = (int) tempVal;
                    return;
                }
                else throw new ArgumentException(ErrorMessages.InvalidArgument, "SessionLinger");
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "SessionLinger");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName)
            {
                return new SdkObjectReference{
                    TypeName="SessionLinger",
                    PropertyName="DesktopGroupName",
                    IsUniqueId=false,
                    PropertyValue=DesktopGroupName
                };
            }
            else
            {
                return new SdkObjectReference{
                    TypeName="SessionLinger",
                    PropertyName="DesktopGroupUid",
                    IsUniqueId=true,
                    PropertyValue=DesktopGroupUid
                };
            }
        }
    }

    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK", Name="SessionPreLaunch")]
    public class SessionPreLaunch : IReferenceableSdkObject
    {
        [OptionalField()]
        private string[] AssociatedUserFullNamesField;
        
        [OptionalField()]
        private string[] AssociatedUserNamesField;
        
        [OptionalField()]
        private string[] AssociatedUserSIDsField;
        
        [OptionalField()]
        private string[] AssociatedUserUPNsField;
        
        [OptionalField()]
        private string DesktopGroupNameField;
        
        [OptionalField()]
        private int DesktopGroupUidField;
        
        [OptionalField()]
        private bool EnabledField;
        
        [OptionalField()]
        private int MaxAverageLoadThresholdField;
        
        [OptionalField()]
        private int MaxLoadPerMachineThresholdField;
        
        [OptionalField()]
        private System.TimeSpan MaxTimeBeforeDisconnectField;
        
        [OptionalField()]
        private System.TimeSpan MaxTimeBeforeTerminateField;
        
        [OptionalField()]
        private bool UserFilterEnabledField;

        private bool constructedByName;

        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames 
        {
            get 
            {
                return AssociatedUserFullNamesField;
            }
            set 
            {
                AssociatedUserFullNamesField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserNames 
        {
            get 
            {
                return AssociatedUserNamesField;
            }
            set 
            {
                AssociatedUserNamesField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserSIDs 
        {
            get 
            {
                return AssociatedUserSIDsField;
            }
            set 
            {
                AssociatedUserSIDsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs 
        {
            get 
            {
                return AssociatedUserUPNsField;
            }
            set 
            {
                AssociatedUserUPNsField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string DesktopGroupName 
        {
            get 
            {
                return DesktopGroupNameField;
            }
            set 
            {
                DesktopGroupNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int DesktopGroupUid 
        {
            get 
            {
                return DesktopGroupUidField;
            }
            set 
            {
                DesktopGroupUidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool Enabled 
        {
            get 
            {
                return EnabledField;
            }
            set 
            {
                EnabledField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int MaxAverageLoadThreshold 
        {
            get 
            {
                return MaxAverageLoadThresholdField;
            }
            set 
            {
                MaxAverageLoadThresholdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int MaxLoadPerMachineThreshold 
        {
            get 
            {
                return MaxLoadPerMachineThresholdField;
            }
            set 
            {
                MaxLoadPerMachineThresholdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.TimeSpan MaxTimeBeforeDisconnect 
        {
            get 
            {
                return MaxTimeBeforeDisconnectField;
            }
            set 
            {
                MaxTimeBeforeDisconnectField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.TimeSpan MaxTimeBeforeTerminate 
        {
            get 
            {
                return MaxTimeBeforeTerminateField;
            }
            set 
            {
                MaxTimeBeforeTerminateField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool UserFilterEnabled 
        {
            get 
            {
                return UserFilterEnabledField;
            }
            set 
            {
                UserFilterEnabledField = value;
            }
        }

        public SessionPreLaunch(string val)
        {
            DesktopGroupName = val;
            constructedByName = true;
        }

        public SessionPreLaunch(int val)
        {
            DesktopGroupUid = val;
        }

        public SessionPreLaunch(PSObject obj)
        {
            foreach (var p in obj.Properties.Where(p => p.Name.Equals("DesktopGroupUid")))
            {
                if (p.TypeNameOfValue == "System.Int32")
                {
                    object tempVal = p.Value;
                    if (tempVal is PSObject) tempVal = ((PSObject)p.Value).BaseObject;
                    DesktopGroupUid = (int) tempVal;
                    return;
                }
                else throw new ArgumentException(ErrorMessages.InvalidArgument, "SessionPreLaunch");
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "SessionPreLaunch");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName)
            {
                return new SdkObjectReference{
                    TypeName="SessionPreLaunch",
                    PropertyName="DesktopGroupName",
                    IsUniqueId=false,
                    PropertyValue=DesktopGroupName
                };
            }
            else
            {
                return new SdkObjectReference{
                    TypeName="SessionPreLaunch",
                    PropertyName="DesktopGroupUid",
                    IsUniqueId=true,
                    PropertyValue=DesktopGroupUid
                };
            }
        }
    }

    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK", Name="SharedDesktop")]
    public class SharedDesktop : IReferenceableSdkObject
    {
        [OptionalField()]
        private string AgentVersionField;
        
        [OptionalField()]
        private string ControllerDNSNameField;
        
        [OptionalField()]
        private string DNSNameField;
        
        [OptionalField()]
        private int DesktopGroupUidField;
        
        [OptionalField()]
        private string HostedMachineIdField;
        
        [OptionalField()]
        private string HostedMachineNameField;
        
        [OptionalField()]
        private string HostingServerNameField;
        
        [OptionalField()]
        private System.Nullable<int> HypervisorConnectionUidField;
        
        [OptionalField()]
        private string IPAddressField;
        
        [OptionalField()]
        private bool InMaintenanceModeField;
        
        [OptionalField()]
        private System.Nullable<DeregistrationReason> LastDeregistrationReasonField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;
        
        [OptionalField()]
        private string MachineNameField;
        
        [OptionalField()]
        private string OSTypeField;
        
        [OptionalField()]
        private string OSVersionField;
        
        [OptionalField()]
        private PowerState PowerStateField;
        
        [OptionalField()]
        private RegistrationState RegistrationStateField;
        
        [OptionalField()]
        private string SIDField;
        
        [OptionalField()]
        private int UidField;
        
        [OptionalField()]
        private bool WillShutdownAfterUseField;

        private bool constructedByName;

        [DataMember(EmitDefaultValue=false)]
        public string AgentVersion 
        {
            get 
            {
                return AgentVersionField;
            }
            set 
            {
                AgentVersionField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string ControllerDNSName 
        {
            get 
            {
                return ControllerDNSNameField;
            }
            set 
            {
                ControllerDNSNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string DNSName 
        {
            get 
            {
                return DNSNameField;
            }
            set 
            {
                DNSNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int DesktopGroupUid 
        {
            get 
            {
                return DesktopGroupUidField;
            }
            set 
            {
                DesktopGroupUidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string HostedMachineId 
        {
            get 
            {
                return HostedMachineIdField;
            }
            set 
            {
                HostedMachineIdField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string HostedMachineName 
        {
            get 
            {
                return HostedMachineNameField;
            }
            set 
            {
                HostedMachineNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string HostingServerName 
        {
            get 
            {
                return HostingServerNameField;
            }
            set 
            {
                HostingServerNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Nullable<int> HypervisorConnectionUid 
        {
            get 
            {
                return HypervisorConnectionUidField;
            }
            set 
            {
                HypervisorConnectionUidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string IPAddress 
        {
            get 
            {
                return IPAddressField;
            }
            set 
            {
                IPAddressField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool InMaintenanceMode 
        {
            get 
            {
                return InMaintenanceModeField;
            }
            set 
            {
                InMaintenanceModeField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Nullable<DeregistrationReason> LastDeregistrationReason 
        {
            get 
            {
                return LastDeregistrationReasonField;
            }
            set 
            {
                LastDeregistrationReasonField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastDeregistrationTime 
        {
            get 
            {
                return LastDeregistrationTimeField;
            }
            set 
            {
                LastDeregistrationTimeField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastHostingUpdateTime 
        {
            get 
            {
                return LastHostingUpdateTimeField;
            }
            set 
            {
                LastHostingUpdateTimeField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string MachineName 
        {
            get 
            {
                return MachineNameField;
            }
            set 
            {
                MachineNameField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string OSType 
        {
            get 
            {
                return OSTypeField;
            }
            set 
            {
                OSTypeField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string OSVersion 
        {
            get 
            {
                return OSVersionField;
            }
            set 
            {
                OSVersionField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public PowerState PowerState 
        {
            get 
            {
                return PowerStateField;
            }
            set 
            {
                PowerStateField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public RegistrationState RegistrationState 
        {
            get 
            {
                return RegistrationStateField;
            }
            set 
            {
                RegistrationStateField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public string SID 
        {
            get 
            {
                return SIDField;
            }
            set 
            {
                SIDField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public int Uid 
        {
            get 
            {
                return UidField;
            }
            set 
            {
                UidField = value;
            }
        }
        
        [DataMember(EmitDefaultValue=false)]
        public bool WillShutdownAfterUse 
        {
            get 
            {
                return WillShutdownAfterUseField;
            }
            set 
            {
                WillShutdownAfterUseField = value;
            }
        }

        public SharedDesktop(string val)
        {
            MachineName = val;
            constructedByName = true;
        }

        public SharedDesktop(int val)
        {
            Uid = val;
        }

        public SharedDesktop(PSObject obj)
        {
            foreach (var p in obj.Properties.Where(p => p.Name.Equals("Uid")))
            {
                if (p.TypeNameOfValue == "System.Int32")
                {
                    object tempVal = p.Value;
                    if (tempVal is PSObject) tempVal = ((PSObject)p.Value).BaseObject;
                    Uid = (int) tempVal;
                    return;
                }
                else throw new ArgumentException(ErrorMessages.InvalidArgument, "SharedDesktop");
            }
            throw new ArgumentException(ErrorMessages.InvalidArgument, "SharedDesktop");
        }

        SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
        {
            if (constructedByName)
            {
                return new SdkObjectReference{
                    TypeName="SharedDesktop",
                    PropertyName="MachineName",
                    IsUniqueId=false,
                    PropertyValue=MachineName
                };
            }
            else
            {
                return new SdkObjectReference{
                    TypeName="SharedDesktop",
                    PropertyName="Uid",
                    IsUniqueId=true,
                    PropertyValue=Uid
                };
            }
        }
    }
}
