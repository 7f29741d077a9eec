using Obrotro.Broker.Admin.SDK.V1;
namespace Obrotro.Broker.Admin.SDK.V1 {
    /// <summary>
    ///        Determines the licensing model of a desktop resource.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseModel", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LicenseModel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Concurrent = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDevice = 1,
    }
    
    /// <summary>
    ///        Determines the machine's state as it related to registration.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineInternalState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum MachineInternalState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unregistered = -3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoftRegistered = -2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Available = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unavailable = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullCapacity = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 3,
    }
    
    /// <summary>
    ///        Determines the state of a power action.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerActionState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PowerActionState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Started = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lost = 6,
    }
    
    /// <summary>
    ///        Determines a machine's power management action.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerManagementAction", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PowerManagementAction : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TurnOn = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TurnOff = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shutdown = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reset = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restart = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspend = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resume = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PvdStage", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PvdStage : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Requested = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Starting = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Working = 3,
    }
    
    /// <summary>
    ///        Determines the Registration State of the Resource Driver.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegistrationState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum RegistrationState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unregistered = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Registered = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AgentError = 2,
    }
    
    /// <summary>
    ///        Determines what audio transmission level is available for a machine.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceAudioType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ResourceAudioType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Basic = 1,
    }
    
    /// <summary>
    ///        Determines the icon to show.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SendMessageStyle", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SendMessageStyle : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Question = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exclamation = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 3,
    }
    
    /// <summary>
    ///        Determines the actions to take on shutting down a session.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionChangeHostingAction", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionChangeHostingAction : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nothing = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspend = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shutdown = 2,
    }
    
    /// <summary>
    ///        Determines a session's state.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionState : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = -1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreparingSession = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connected = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnected = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reconnecting = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NonBrokeredSession = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 6,
    }
    
    /// <summary>
    ///        Determines what days a time scheme applies to.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Flags()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeSchemeDays", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum TimeSchemeDays : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sunday = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monday = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tuesday = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wednesday = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Thursday = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Friday = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Saturday = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekdays = 62,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekend = 65,
    }
    
    /// <summary>
    ///        Determines whether a window's size is given in pixels or in percent.
    ///     </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WindowView", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum WindowView : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pixels = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Percent = 1,
    }
}
