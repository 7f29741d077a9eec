namespace Obrotro.Broker.Admin.SDK
{
    using Obrotro.OpenApi.Utility;
    using Newtonsoft.Json;
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Represents the content of a shortcut to be placed in AppData of the VDA. This
    /// shortcut is reflected at the root of the start menu for the entitled user.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StartMenuShortcut", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class StartMenuShortcut
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommandLineArgumentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommandLineExecutableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShortcutPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkingDirectoryField;
        
        /// <summary>
        /// The arguments of the shortcut.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandLineArguments
        {
            get
            {
                return this.CommandLineArgumentsField;
            }
            set
            {
                this.CommandLineArgumentsField = value;
            }
        }
        
        /// <summary>
        /// The command line executable of the shortcut.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandLineExecutable
        {
            get
            {
                return this.CommandLineExecutableField;
            }
            set
            {
                this.CommandLineExecutableField = value;
            }
        }
        
        /// <summary>
        /// The description of the shortcut.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// The displayed name of shortcut.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
            }
        }
        
        /// <summary>
        /// The file system path of shortcut being referred to.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortcutPath
        {
            get
            {
                return this.ShortcutPathField;
            }
            set
            {
                this.ShortcutPathField = value;
            }
        }
        
        /// <summary>
        /// The working directory of the shortcut.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkingDirectory
        {
            get
            {
                return this.WorkingDirectoryField;
            }
            set
            {
                this.WorkingDirectoryField = value;
            }
        }
    }
}
