using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Associates a tag with an object in the Obrotro database.</para>
    /// <para type="description">Associates a tag with an object in the Obrotro database using the objects being passed to the cmdlet. Generally only one object may be passed at a time.</para>
    /// <example> 
    ///   <code>PS C:\> $uid = Get-BrokerMachine -HostedMachineName "TestVM1" | %{ $_.Uid }; $tag = Get-BrokerTag TestTag; $tag | Add-BrokerTag -Machine $uid</code>
    ///   <para>Associates the tag "TestTag" with the machine with the ID $uid.</para>
    ///   <para></para>
    /// </example>
    /// <example> 
    ///   <code>PS C:\> $dgs = Get-BrokerDesktopGroup | Where Uid -eq 3; $tag = Get-BrokerTag TestTag; $tag | Add-BrokerTag -DesktopGroup $dgs</code>
    ///   <para>Associate the tag "TestTag" with all of the desktop groups with the ID 3.</para>
    ///   <para></para>
    /// </example>
    /// <example> 
    ///   <code>PS C:\> $desktops = Get-BrokerDesktop -HostedMachineName "TestVM1"; $tag = Get-BrokerTag TestTag; $tag | Add-BrokerTag -Desktop $desktops[0]</code>
    ///   <para>Associate the tag "TestTag" with the first desktop which is hosted on the machine named "TestVM1".</para>
    ///   <para></para>
    /// </example>
    /// <example> 
    ///   <code>PS C:\> $app = Get-BrokerApplication -Name "TestApplication"; $tag = Get-BrokerTag TestTag; $tag | Add-BrokerTag -Application $app.Uid</code>
    ///   <para>Associate the tag "TestTag" with the application named "TestApplication".</para>
    ///   <para></para>
    /// </example>
    /// <example> 
    ///   <code>PS C:\> $ag = Get-BrokerApplicationGroup -Name "TestApplicationGroup"; $tag = Get-BrokerTag TestTag; $tag | Add-BrokerTag -ApplicationGroup $ag.Uid</code>
    ///   <para>Associate the tag "TestTag" with the application group named "TestApplicationGroup".</para>
    ///   <para></para>
    /// </example>
    /// </summary>
    [Cmdlet(VerbsCommon.Add, "BrokerTag", DefaultParameterSetName = "ByUid")]
    public class AddBrokerTagCommand : LoggingCmdletBase
    {

        /// <summary>
        /// Tag objects to associate with the specified objects.
        /// </summary>
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Tag[] InputObject
        {
            // In the ByUid set the tags are sent by their Uid values, not by name.
            get;
            set;
        }

        /// <summary>
        /// Name of the tag to add the relationship for.
        /// </summary>
        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name
        {
            // In the ByName set the tag is sent by name; the property can bind from the Name
            // property of pipeline objects.
            get;
            set;
        }

        /// <summary>
        /// Each target value has a paired set flag because a parameter can be bound to null; the
        /// flag, not the value, records that the caller chose that target.
        /// </summary>
        private Application[] valueApplication;

        private bool setApplication;

        private ApplicationGroup[] valueApplicationGroup;

        private bool setApplicationGroup;

        private Catalog[] valueCatalog;

        private bool setCatalog;

        private Desktop[] valueDesktop;

        private bool setDesktop;

        private DesktopGroup[] valueDesktopGroup;

        private bool setDesktopGroup;

        private Machine[] valueMachine;

        private bool setMachine;
        /// <summary>
        /// Application objects to associate the tag with.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Application[] Application
        {
            get
            {
                return valueApplication;
            }
            set
            {
                valueApplication = value;
                // The flag is set even when the value is null, so naming a target with a null
                // argument still selects that relationship.
                setApplication = true;
            }
        }

        /// <summary>
        /// Application group objects to associate the tag with.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public ApplicationGroup[] ApplicationGroup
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
        /// Catalog objects to associate the tag with.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Catalog[] Catalog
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
        /// Desktop objects to associate the tag with.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Desktop[] Desktop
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
        /// Desktop group objects to associate the tag with.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public DesktopGroup[] DesktopGroup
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
        /// Machine objects to associate the tag with.
        /// </summary>
        [Parameter(Mandatory= false, ValueFromPipeline = true)]
        public Machine[] Machine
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
            // A null action routes CallProxy to CallProxyLogic.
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
                // This stays null until one target parameter is found; a second target raises
                // MultipleRelationshipsSpecified.
                string relationshipType = null;
                List<SdkObjectReference> objectReferences = new List<SdkObjectReference>();
                // The service fills this count, but it is never written to the pipeline.
                int objectsAffected;
                // These lists stay empty in this cmdlet; they are sent only because the service
                // call requires them.
                List<string> filterTypesToApplyAfterQuery = new List<string>();
                List<object> filterValuesToApplyAfterQuery = new List<object>();

                if (setApplication)
                {
                    if (relationshipType != null)
                    {
                        // Only one kind of target may be tagged per call, because the service
                        // takes a single relationship type.
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    // The relationship strings must match the service exactly, including the mixed
                    // underscore style such as Application_Tag against ApplicationGroupTag.
                    relationshipType = "Application_Tag";
                    // A null array sets the relationship but adds no references, so the service
                    // gets an empty reference list.
                    if (valueApplication != null)
                    {
                        foreach (Application currentValue in valueApplication)
                        {
                            // Each object is sent as an SDK reference rather than a raw Uid, so
                            // objects can be identified by whatever form their reference holds.
                            objectReferences.Add(((IReferenceableSdkObject)currentValue).GenSdkObjectReference());
                        }
                    }
                }



                if (setApplicationGroup)
                {
                    if (relationshipType != null)
                    {
                        // Checks are in a fixed order, so any second target after the first one
                        // ends the command.
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "ApplicationGroupTag";
                    if (valueApplicationGroup != null)
                    {
                        foreach (ApplicationGroup currentValue in valueApplicationGroup)
                        {
                            objectReferences.Add(((IReferenceableSdkObject)currentValue).GenSdkObjectReference());
                        }
                    }
                }



                if (setCatalog)
                {
                    if (relationshipType != null)
                    {
                        // Catalog cannot be combined with Application or ApplicationGroup; the
                        // first target wins and any later one terminates.
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "CatalogTag";
                    if (valueCatalog != null)
                    {
                        foreach (Catalog currentValue in valueCatalog)
                        {
                            objectReferences.Add(((IReferenceableSdkObject)currentValue).GenSdkObjectReference());
                        }
                    }
                }



                if (setDesktop)
                {
                    if (relationshipType != null)
                    {
                        // A Desktop target after an earlier one terminates before any service
                        // call.
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "Desktop_Tag";
                    if (valueDesktop != null)
                    {
                        foreach (Desktop currentValue in valueDesktop)
                        {
                            objectReferences.Add(((IReferenceableSdkObject)currentValue).GenSdkObjectReference());
                        }
                    }
                }



                if (setDesktopGroup)
                {
                    if (relationshipType != null)
                    {
                        // A DesktopGroup target after an earlier one terminates before any service
                        // call.
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "DesktopGroupTag";
                    if (valueDesktopGroup != null)
                    {
                        foreach (DesktopGroup currentValue in valueDesktopGroup)
                        {
                            objectReferences.Add(((IReferenceableSdkObject)currentValue).GenSdkObjectReference());
                        }
                    }
                }



                if (setMachine)
                {
                    if (relationshipType != null)
                    {
                        // The Machine check is last, so it terminates whenever any other target is
                        // also set.
                        ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    }
                    relationshipType = "Machine_Tag";
                    if (valueMachine != null)
                    {
                        foreach (Machine currentValue in valueMachine)
                        {
                            objectReferences.Add(((IReferenceableSdkObject)currentValue).GenSdkObjectReference());
                        }
                    }
                }



                // A relationship type is required; with no target chosen nothing is sent to the
                // service.
                if(relationshipType == null)
                {
                    ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.NoRelationshipSpecified, ErrorCategory.InvalidArgument, null, null));
                }
                ReturnRecord record;

                // A non-null InputObject means the ByUid set; otherwise Name from the ByName set
                // is used.
                if(InputObject != null) {
                    // This copies the tag Uids in input order, for example tags with Uids 4 and 9
                    // give the array [4, 9].
                    int[] nameTypeUids = new int[InputObject.Length];
                    for (int i = 0; i < InputObject.Length; i++) {
                        nameTypeUids[i] = InputObject[i].Uid;
                    }
                    // Every target reference is sent together with every tag Uid in one call, so
                    // the service applies all pairings.
                    record = proxy.AddChbTagByUniqueIds(out objectsAffected, Obrotro.Broker.Admin.SDK.SnapIn.Version, relationshipType, objectReferences.ToArray(), nameTypeUids, filterTypesToApplyAfterQuery.ToArray(), filterValuesToApplyAfterQuery.ToArray(), LoggingId);
                } else {
                    // In the ByName set a single name is matched against every target reference.
                    record = proxy.AddChbTagByNames(out objectsAffected, Obrotro.Broker.Admin.SDK.SnapIn.Version, relationshipType, objectReferences.ToArray(), Name, filterTypesToApplyAfterQuery.ToArray(), filterValuesToApplyAfterQuery.ToArray(), LoggingId);
                }
                if (!record.IsSuccess)
                {
                    // A service failure respects the error action preference, so later pipeline
                    // records can still run.
                    PerformErrorAction(ErrorRecordForReturnRecord(record));
                }
            }
            catch (PipelineStoppedException)
            {
                // A stopped pipeline is rethrown so that it is not reported as a failure.
                throw;
            }
            catch (Exception ex)
            {
                // Exceptions from binding the references or from the WCF call become
                // non-terminating SDK error records.
                PerformErrorAction(SdkErrorRecordForException(ex));
            }
        }
        #endregion

    }
}
