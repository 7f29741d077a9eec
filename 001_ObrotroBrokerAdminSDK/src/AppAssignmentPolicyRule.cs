  namespace Obrotro.Broker.Admin.SDK
  {
      using System.Diagnostics;
      using System.Linq;
      using System.Runtime.Serialization;
      using System;
      using System.Runtime.Serialization.Json;
      using System.Management.Automation;
      
      
      /// <summary>
      /// An AppAssignmentPolicyRule is a rule applied to a delivery group to limit which non-assigned users within the 
      ///            assigned user group are allowed to access the desktop. By default, all assigned non-anonymous users are
      ///            entitled, the non-assigned users are not entitled. This rule can include or exclude non-assigned users or
      ///            user groups to entitle just those users.
      /// </summary>
      [System.SerializableAttribute()]
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
      [System.Runtime.Serialization.DataContractAttribute(Name="AppAssignmentPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
      public class AppAssignmentPolicyRule : IReferenceableSdkObject
      {
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private string DescriptionField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int DesktopGroupUidField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private bool EnabledField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private bool ExcludedUserFilterEnabledField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private User[] ExcludedUsersField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private bool IncludedUserFilterEnabledField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private User[] IncludedUsersField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private string NameField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int UidField;
          
          private bool constructedByName;
          
          /// <summary>
          /// The description of this application assignment policy rule.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
          /// The UID of the desktop group to modify the application assignment policy rule for.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int DesktopGroupUid
          {
              get
              {
                  return this.DesktopGroupUidField;
              }
              set
              {
                  this.DesktopGroupUidField = value;
              }
          }
          
          /// <summary>
          /// Whether the app assignment policy rule is enabled.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public bool Enabled
          {
              get
              {
                  return this.EnabledField;
              }
              set
              {
                  this.EnabledField = value;
              }
          }
          
          /// <summary>
          /// Whether the excluded user filter is enabled for the application assignment policy rule.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public bool ExcludedUserFilterEnabled
          {
              get
              {
                  return this.ExcludedUserFilterEnabledField;
              }
              set
              {
                  this.ExcludedUserFilterEnabledField = value;
              }
          }
          
          /// <summary>
          /// A list of user identities to exclude from the application assignment policy rule.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public User[] ExcludedUsers
          {
              get
              {
                  return this.ExcludedUsersField;
              }
              set
              {
                  this.ExcludedUsersField = value;
              }
          }
          
          /// <summary>
          /// Whether the included user filter is enabled for the application assignment policy rule.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public bool IncludedUserFilterEnabled
          {
              get
              {
                  return this.IncludedUserFilterEnabledField;
              }
              set
              {
                  this.IncludedUserFilterEnabledField = value;
              }
          }
          
          /// <summary>
          /// A list of user identities to include in the application assignment policy rule.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public User[] IncludedUsers
          {
              get
              {
                  return this.IncludedUsersField;
              }
              set
              {
                  this.IncludedUsersField = value;
              }
          }
          
          /// <summary>
          /// The name of the application assignment policy rule.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public string Name
          {
              get
              {
                  return this.NameField;
              }
              set
              {
                  this.NameField = value;
              }
          }
          
          /// <summary>
          /// The UID of the application assignment policy rule.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int Uid
          {
              get
              {
                  return this.UidField;
              }
              set
              {
                  this.UidField = value;
              }
          }
          public AppAssignmentPolicyRule(string val)
          {
              Name = val;
              constructedByName = true;
          }
          public AppAssignmentPolicyRule(int val)
          {
              Uid = val;
          }
          public AppAssignmentPolicyRule(PSObject obj)
          {
              PSPropertyInfo prop;
              prop = obj.Properties.Where(p => p.Name.Equals("Uid")).FirstOrDefault();
              if (prop != null)
              {
                  if (prop.TypeNameOfValue == "System.Int32")
                  {
                      object val = prop.Value;
                      if (val is PSObject)
                        val = ((PSObject)prop.Value).BaseObject;
                      Uid = (int)val;
                      return;
                  }
                  throw new ArgumentException(ErrorMessages.InvalidArgument, "AppAssignmentPolicyRule");
              }
              throw new ArgumentException(ErrorMessages.InvalidArgument, "AppAssignmentPolicyRule");
          }
          SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
          {
              SdkObjectReference rv;
              if (constructedByName == true)
              {
                  rv = new SdkObjectReference();
                  rv.TypeName = "AppAssignmentPolicyRule";
                  rv.PropertyName = "Name";
                  rv.IsUniqueId = false;
                  rv.PropertyValue = Name;
                  return rv;
              } else {
                  rv = new SdkObjectReference();
                  rv.TypeName = "AppAssignmentPolicyRule";
                  rv.PropertyName = "Uid";
                  rv.IsUniqueId = true;
                  rv.PropertyValue = Uid;
                  return rv;
              }
          }
      }
  }
