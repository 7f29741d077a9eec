  namespace Obrotro.Broker.Admin.SDK
  {
      using System.Diagnostics;
      using System.Linq;
      using System.Runtime.Serialization;
      using System;
      using System.Runtime.Serialization.Json;
      using System.Collections.Generic;
      using System.Management.Automation;
      
      
      /// <summary>
      /// An AdminFolder represents a folder in the virtual delegated administration folder tree.
      /// </summary>
      [System.SerializableAttribute()]
      [System.Diagnostics.DebuggerStepThroughAttribute()]
      [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
      [System.Runtime.Serialization.DataContractAttribute(Name="AdminFolder", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
      public class AdminFolder : IReferenceableSdkObject
      {
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int DirectChildAdminFoldersField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int DirectChildApplicationGroupsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int DirectChildApplicationsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int DirectChildCatalogsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int DirectChildDesktopGroupsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private string FolderNameField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private System.Guid LastChangeIdField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private string NameField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int ParentAdminFolderUidField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int TotalChildApplicationGroupsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int TotalChildApplicationsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int TotalChildCatalogsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int TotalChildDesktopGroupsField;
          
          [System.Runtime.Serialization.OptionalFieldAttribute()]
          private int UidField;
          
          private bool constructedByName;
          
          /// <summary>
          /// The number of admin folders which are direct children of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int DirectChildAdminFolders
          {
              get
              {
                  return this.DirectChildAdminFoldersField;
              }
              set
              {
                  this.DirectChildAdminFoldersField = value;
              }
          }
          
          /// <summary>
          /// The number of application groups which are direct children of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int DirectChildApplicationGroups
          {
              get
              {
                  return this.DirectChildApplicationGroupsField;
              }
              set
              {
                  this.DirectChildApplicationGroupsField = value;
              }
          }
          
          /// <summary>
          /// The number of applications which are direct children of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int DirectChildApplications
          {
              get
              {
                  return this.DirectChildApplicationsField;
              }
              set
              {
                  this.DirectChildApplicationsField = value;
              }
          }
          
          /// <summary>
          /// The number of catalogs which are direct children of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int DirectChildCatalogs
          {
              get
              {
                  return this.DirectChildCatalogsField;
              }
              set
              {
                  this.DirectChildCatalogsField = value;
              }
          }
          
          /// <summary>
          /// The number of desktop groups which are direct children of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int DirectChildDesktopGroups
          {
              get
              {
                  return this.DirectChildDesktopGroupsField;
              }
              set
              {
                  this.DirectChildDesktopGroupsField = value;
              }
          }
          
          /// <summary>
          /// The name of this folder relative to its parent folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public string FolderName
          {
              get
              {
                  return this.FolderNameField;
              }
              set
              {
                  this.FolderNameField = value;
              }
          }
          
          /// <summary>
          /// A Guid value which can be used to determine whether any changes have been made to this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public System.Guid LastChangeId
          {
              get
              {
                  return this.LastChangeIdField;
              }
              set
              {
                  this.LastChangeIdField = value;
              }
          }
          
          /// <summary>
          /// Metadata for this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public System.Collections.Generic.Dictionary<string, string> MetadataMap
          {
              get
              {
                  return this.MetadataMapField;
              }
              set
              {
                  this.MetadataMapField = value;
              }
          }
          
          /// <summary>
          /// The fully qualified name of this folder.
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
          /// The UID of the parent admin folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int ParentAdminFolderUid
          {
              get
              {
                  return this.ParentAdminFolderUidField;
              }
              set
              {
                  this.ParentAdminFolderUidField = value;
              }
          }
          
          /// <summary>
          /// The number of application groups which are descendants of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int TotalChildApplicationGroups
          {
              get
              {
                  return this.TotalChildApplicationGroupsField;
              }
              set
              {
                  this.TotalChildApplicationGroupsField = value;
              }
          }
          
          /// <summary>
          /// The number of applications which are descendants of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int TotalChildApplications
          {
              get
              {
                  return this.TotalChildApplicationsField;
              }
              set
              {
                  this.TotalChildApplicationsField = value;
              }
          }
          
          /// <summary>
          /// The number of catalogs which are descendants of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int TotalChildCatalogs
          {
              get
              {
                  return this.TotalChildCatalogsField;
              }
              set
              {
                  this.TotalChildCatalogsField = value;
              }
          }
          
          /// <summary>
          /// The number of desktop groups which are descendants of this folder.
          /// </summary>
          [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
          public int TotalChildDesktopGroups
          {
              get
              {
                  return this.TotalChildDesktopGroupsField;
              }
              set
              {
                  this.TotalChildDesktopGroupsField = value;
              }
          }
          
          /// <summary>
          /// The UID of the admin folder.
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
          public AdminFolder(string val)
          {
              Name = val;
              constructedByName = true;
          }
          public AdminFolder(int val)
          {
              Uid = val;
          }
          public AdminFolder(PSObject obj)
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
                  throw new ArgumentException(ErrorMessages.InvalidArgument, "AdminFolder");
              }
              throw new ArgumentException(ErrorMessages.InvalidArgument, "AdminFolder");
          }
          SdkObjectReference IReferenceableSdkObject.GenSdkObjectReference()
          {
              SdkObjectReference rv;
              if (constructedByName == true)
              {
                  rv = new SdkObjectReference();
                  rv.TypeName = "AdminFolder";
                  rv.PropertyName = "Name";
                  rv.IsUniqueId = false;
                  rv.PropertyValue = Name;
                  return rv;
              } else {
                  rv = new SdkObjectReference();
                  rv.TypeName = "AdminFolder";
                  rv.PropertyName = "Uid";
                  rv.IsUniqueId = true;
                  rv.PropertyValue = Uid;
                  return rv;
              }
          }
      }
  }
