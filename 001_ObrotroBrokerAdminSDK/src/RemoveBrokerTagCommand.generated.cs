using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Disassociates a tag with an object in the Obrotro database.</para>
    /// <para type="description">Disassociates a tag with an object in the Obrotro database using the objects being passed to the cmdlet. Generally only one object may be passed at a time.</para>
    /// <example> 
    ///   <code>PS C:\> $uid = Get-BrokerMachine -HostedMachineName "TestVM1" | %{ $_.Uid }; $tag = Get-BrokerTag TestTag; $tag | Remove-BrokerTag -Machine $uid</code>
    ///   <para>Disassociates the tag "TestTag" with the machine with the ID $uid.</para>
    ///   <para></para>
    /// </example>
    /// <example> 
    ///   <code>PS C:\> $dgs = Get-BrokerDesktopGroup | Where Uid -eq 3; Get-BrokerTag TestTag | Remove-BrokerTag -DesktopGroup $dgs</code>
    ///   <para>Removes the tag "TestTag" from any desktop groups with the ID 3.</para>
    ///   <para></para>
    /// </example>
    /// <example> 
    ///   <code>PS C:\> $desktops = Get-BrokerDesktop -HostedMachineName "TestVM1"; $tag = Get-BrokerTag TestTag; $tag | Remove-BrokerTag -Desktop $desktops[0]</code>
    ///   <para>Disassociate the tag "TestTag" with the first desktop which is hosted on the machine named "TestVM1".</para>
    ///   <para></para>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "BrokerTag", DefaultParameterSetName = "ByUid")]
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class RemoveBrokerTagCommand : LoggingCmdletBase
    {

        /// <summary>
        /// Tag objects to dissassociate from the specified objects of the specified type.
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Tag[] Tags
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, the relationship will be removed with all applications provided the -Force flag is also specified. If not, the relationship will only be removed if this cmdlet is running against 7.17 or later (Developer-only specification).
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects")]
        public SwitchParameter AllApplications
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, the relationship will be removed with all application groups provided the -Force flag is also specified. If not, the relationship will only be removed if this cmdlet is running against 7.17 or later (Developer-only specification).
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects")]
        public SwitchParameter AllApplicationGroups
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, the relationship will be removed with all desktops provided the -Force flag is also specified. If not, the relationship will only be removed if this cmdlet is running against 7.17 or later (Developer-only specification).
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects")]
        public SwitchParameter AllDesktops
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, the relationship will be removed with all desktop groups provided the -Force flag is also specified. If not, the relationship will only be removed if this cmdlet is running against 7.17 or later (Developer-only specification).
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects")]
        public SwitchParameter AllDesktopGroups
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, the relationship will be removed with all catalogs provided the -Force flag is also specified. If not, the relationship will only be removed if this cmdlet is running against 7.17 or later (Developer-only specification).
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects")]
        public SwitchParameter AllCatalogs
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, the relationship will be removed with all machines provided the -Force flag is also specified. If not, the relationship will only be removed if this cmdlet is running against 7.17 or later (Developer-only specification).
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects")]
        public SwitchParameter AllMachines
        {
            get;
            set;
        }

        /// <summary>
        /// If specified, the relationship will be removed with all objects provided the -Force flag is also specified. If not, the relationship will only be removed if this cmdlet is running against 7.17 or later (Developer-only specification).
        /// </summary>
        [Parameter(ParameterSetName = "FromRelatedObjects")]
        public SwitchParameter AllObjects
        {
            get;
            set;
        }

        /// <summary>
        /// Remove the relationship with potentially more than one object.
        /// </summary>
        protected override void ProcessRecord()
        {
            CallProxy(new Action<IBrokerAdminService>(CallProxyLogicInternal));
        }


        /// <summary>
        /// Performs the operation(s) that sets the desired output in the pipeline.
        /// </summary>
        /// <param name="proxy">proxy parameter of type IBrokerAdminService</param>
        protected void CallProxyLogicInternal(IBrokerAdminService proxy)
        {
            bool didClassicCall = false;
            List<string> filterTypesToApplyAfterQuery  = new List<string>();
            List<object> filterValuesToApplyAfterQuery = new List<object>();
            if(AllApplications.IsPresent)
            {
                 filterTypesToApplyAfterQuery.Add("AllApplications");
                 filterValuesToApplyAfterQuery.Add(true);
                 didClassicCall = true;
            }
            if(AllApplicationGroups.IsPresent)
            {
                 filterTypesToApplyAfterQuery.Add("AllApplicationGroups");
                 filterValuesToApplyAfterQuery.Add(true);
                 didClassicCall = true;
            }
            if(AllDesktops.IsPresent)
            {
                 filterTypesToApplyAfterQuery.Add("AllDesktops");
                 filterValuesToApplyAfterQuery.Add(true);
                 didClassicCall = true;
            }
            if(AllDesktopGroups.IsPresent)
            {
                 filterTypesToApplyAfterQuery.Add("AllDesktopGroups");
                 filterValuesToApplyAfterQuery.Add(true);
                 didClassicCall = true;
            }
            if(AllCatalogs.IsPresent)
            {
                 filterTypesToApplyAfterQuery.Add("AllCatalogs");
                 filterValuesToApplyAfterQuery.Add(true);
                 didClassicCall = true;
            }
            if(AllMachines.IsPresent)
            {
                 filterTypesToApplyAfterQuery.Add("AllMachines");
                 filterValuesToApplyAfterQuery.Add(true);
                 didClassicCall = true;
            }
            if(AllObjects.IsPresent)
            {
                 filterTypesToApplyAfterQuery.Add("AllObjects");
                 filterValuesToApplyAfterQuery.Add(true);
                 didClassicCall = true;
            }
            if (didClassicCall)
            {
                ReturnRecord record;
                try
                {
                    string[] addedCapability;
                    record = proxy.GetBrokerServiceAddedCapability(out addedCapability, Obrotro.Broker.Admin.SDK.SnapIn.Version);
                    if (!record.IsSuccess)
                    {
                        ThrowTerminatingError(ErrorRecordForReturnRecord(record));
                    }
                    if (!addedCapability.Contains("TagRemoveAllVisibleRelations"))
                    {
                        ThrowTerminatingError(new SdkErrorRecord("IncompatibleServerVersion", ErrorCategory.InvalidOperation, null, null));
                    }
                    record = ReturnRecord.Success;
                    int objectsAffected;
                    // Pipeline input will be split into blocks and could be delivered here with just one object at a time.
                    // To get around this, we check for the only valid case using one tag of the specific name of choice and no uid.
                    // In the event that we get a single tag passed with no UID, do it by name.
                    if (Tags != null && Tags.Length == 1 && !((IReferenceableSdkObject)Tags[0]).GenSdkObjectReference().IsUniqueId)
                    {
                        record = proxy.RemoveChbTagFromObjectsByName(out objectsAffected,
                                        Obrotro.Broker.Admin.SDK.SnapIn.Version,
                                        Tags[0].Name,
                                        filterTypesToApplyAfterQuery.ToArray(),
                                        filterValuesToApplyAfterQuery.ToArray(), LoggingId);
                    }
                    else
                    {
                        record = proxy.RemoveChbTagFromObjectsByUniqueId(out objectsAffected,
                                        Obrotro.Broker.Admin.SDK.SnapIn.Version,
                                        Tags.Select(t => t.Uid).ToArray(),
                                        filterTypesToApplyAfterQuery.ToArray(),
                                        filterValuesToApplyAfterQuery.ToArray(), LoggingId);
                    }
                    if (!record.IsSuccess)
                    {
                        ThrowTerminatingError(ErrorRecordForReturnRecord(record));
                    }
                }
                catch (Exception ex)
                {
                    ThrowTerminatingError(SdkErrorRecordForException(ex));
                }
            }
            else
            {
                CallProxyLogic(proxy);
            }
        }

        /// <summary>
        /// Tag objects to disassociate from the specified object.
        /// </summary>
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Tag[] InputObject
        {
            get;
            set;
        }

        /// <summary>
        /// If set, will remove the relationship regardless of whether other tags remain defined.
        /// </summary>
        [Parameter(Mandatory= false)]
        public SwitchParameter Force
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the tag to remove the relationship for.
        /// </summary>
        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name
        {
            get;
            set;
        }

        private Application valueApplication;

        private bool setApplication;

        private ApplicationGroup valueApplicationGroup;

        private bool setApplicationGroup;

        private Catalog valueCatalog;

        private bool setCatalog;

        private Desktop valueDesktop;

        private bool setDesktop;

        private DesktopGroup valueDesktopGroup;

        private bool setDesktopGroup;

        private Machine valueMachine;

        private bool setMachine;
        /// <summary>
        /// Application object to disassociate the tag from.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Application Application
        {
            get
            {
                return valueApplication;
            }
            set
            {
                valueApplication = value;
                setApplication = true;
            }
        }

        /// <summary>
        /// Application group object to disassociate the tag from.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public ApplicationGroup ApplicationGroup
        {
            get
            {
                return valueApplicationGroup;
            }
            set
            {
                valueApplicationGroup = value;
                setApplicationGroup = true;
            }
        }

        /// <summary>
        /// Catalog object to disassociate the tag from.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Catalog Catalog
        {
            get
            {
                return valueCatalog;
            }
            set
            {
                valueCatalog = value;
                setCatalog = true;
            }
        }

        /// <summary>
        /// Desktop object to disassociate the tag from.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Desktop Desktop
        {
            get
            {
                return valueDesktop;
            }
            set
            {
                valueDesktop = value;
                setDesktop = true;
            }
        }

        /// <summary>
        /// Desktop group object to disassociate the tag from.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public DesktopGroup DesktopGroup
        {
            get
            {
                return valueDesktopGroup;
            }
            set
            {
                valueDesktopGroup = value;
                setDesktopGroup = true;
            }
        }

        /// <summary>
        /// Machine object to disassociate the tag from.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Machine Machine
        {
            get
            {
                return valueMachine;
            }
            set
            {
                valueMachine = value;
                setMachine = true;
            }
        }

        #region Override the base class methods that the pipeline calls.
        /// <summary>
        /// Gets called by default for any cmdlet. Overriding CallProxyLogic() instead.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }


        /// <summary>
        /// Performs the operation(s) that sets the desired output in the pipeline.
        /// </summary>
        /// <param name="proxy">proxy parameter of type IBrokerAdminService</param>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                ReturnRecord record = ReturnRecord.Success;
                string relationshipType = null;
                SdkObjectReference objectReference = null;
                int objectsAffected;
                List<string> filterTypesToApplyAfterQuery = new List<string>();
                List<object> filterValuesToApplyAfterQuery = new List<object>();

                if (setApplication)
                {
                    if (relationshipType != null)
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "Application_Tag";
                    objectReference = valueApplication == null ? null : ((IReferenceableSdkObject)valueApplication).GenSdkObjectReference();
                }



                if (setApplicationGroup)
                {
                    if (relationshipType != null)
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "ApplicationGroupTag";
                    objectReference = valueApplicationGroup == null ? null : ((IReferenceableSdkObject)valueApplicationGroup).GenSdkObjectReference();
                }



                if (setCatalog)
                {
                    if (relationshipType != null)
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "CatalogTag";
                    objectReference = valueCatalog == null ? null : ((IReferenceableSdkObject)valueCatalog).GenSdkObjectReference();
                }



                if (setDesktop)
                {
                    if (relationshipType != null)
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "Desktop_Tag";
                    objectReference = valueDesktop == null ? null : ((IReferenceableSdkObject)valueDesktop).GenSdkObjectReference();
                }



                if (setDesktopGroup)
                {
                    if (relationshipType != null)
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "DesktopGroupDesktopTag";
                    objectReference = valueDesktopGroup == null ? null : ((IReferenceableSdkObject)valueDesktopGroup).GenSdkObjectReference();
                }



                if (setMachine)
                {
                    if (relationshipType != null)
                    {
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "Machine_Tag";
                    objectReference = valueMachine == null ? null : ((IReferenceableSdkObject)valueMachine).GenSdkObjectReference();
                }



                if(InputObject != null) {
                    int[] nameTypeUids = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++) {
                        nameTypeUids[i] = InputObject[i].Uid;
                    }
                    record = proxy.RemoveChbTagByUniqueId(out objectsAffected, Obrotro.Broker.Admin.SDK.SnapIn.Version, relationshipType, objectReference, nameTypeUids, filterTypesToApplyAfterQuery.ToArray(), filterValuesToApplyAfterQuery.ToArray(), Force, LoggingId);
                } else {
                    record = proxy.RemoveChbTagByName(out objectsAffected, Obrotro.Broker.Admin.SDK.SnapIn.Version, relationshipType, objectReference, Name, filterTypesToApplyAfterQuery.ToArray(), filterValuesToApplyAfterQuery.ToArray(), Force, LoggingId);
                }
                if (!record.IsSuccess)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
        #endregion

    }
}
