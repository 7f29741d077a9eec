namespace Obrotro.DelegatedAdmin.Sdk {
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    
    
    /// <summary>Enumerates the status of out the delegated administration service.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DelegatedAdminStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel" + "")]
    [SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="This code is generated.")]
    public enum DelegatedAdminStatus : int {

        /// <summary>Enumeration value indicating if operation was successful.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,

        /// <summary>Operation encountered general failure.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 1,

        /// <summary>Destination folder can only accept a single image.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleFileRequired = 2,

        /// <summary>Administrator could not be found.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdminNotFound = 3,

        /// <summary>Operation could not be found.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OperationNotFound = 4,

        /// <summary>Permission could not be found.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PermissionNotFound = 5,

        /// <summary>Role could not be found.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoleNotFound = 6,

        /// <summary>Removal of administrator would cause all <i>full administrators</i> to be removed.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFullAdmin = 7,

        /// <summary>Administrator already exists.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdminAlreadyExists = 8,

        /// <summary>Role already exists.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoleAlreadyExists = 9,

        /// <summary>Scope already exists.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScopeAlreadyExists = 10,

        /// <summary>Object is in use and cannot be deleted.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectInUse = 11,

        /// <summary>The folder for the hosting unit is not valid.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPath = 12,

        /// <summary>Full administrators must use <i>All</i> for the scope.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullAdminMustUseAllScope = 13,

        /// <summary>Cannot modify a built in role.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotModifyBuiltInRole = 14,

        /// <summary>Cannot modify a built in scope.</summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotModifyBuiltInScope = 15,
    }
}
