using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.CodeDom.Compiler;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary><para>Adds applications to an application group or a desktop group.</para>
    /// <para>Exactly one of the ApplicationGroup or DesktopGroup parameters must be specified.</para>
    /// </summary>
    [GeneratedCode("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [Cmdlet(VerbsCommon.Add, "BrokerApplication", DefaultParameterSetName = "ByUid")]
    public class AddBrokerApplicationCommand : LoggingCmdletBase
    {
        /// <summary><para>Specifies the applications to add.</para></summary>
        [Parameter(ParameterSetName = "ByUid", Mandatory = true, Position = 1, ValueFromPipeline = true)]
        public Application[] InputObject { get; set; }

        /// <summary><para>Specifies an application by name.</para></summary>
        [Parameter(ParameterSetName = "ByName", Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true)]
        public string Name { get; set; }

        /// <summary><para>Specifies the application group to add the applications to.</para></summary>
        [Parameter(Mandatory = false, ValueFromPipeline = true)]
        public ApplicationGroup ApplicationGroup { get { return valueApplicationGroup; } set { valueApplicationGroup = value; setApplicationGroup = true; } }
        private ApplicationGroup valueApplicationGroup;
        private bool setApplicationGroup;

        /// <summary><para>Specifies the desktop group to add the applications to.</para></summary>
        [Parameter(Mandatory = false, ValueFromPipeline = true)]
        public DesktopGroup DesktopGroup { get { return valueDesktopGroup; } set { valueDesktopGroup = value; setDesktopGroup = true; } }
        private DesktopGroup valueDesktopGroup;
        private bool setDesktopGroup;

        /// <summary><para>Specifies the priority of the new association.</para></summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true)]
        public Int32 Priority { get { return valuePriority; } set { valuePriority = value; setPriority = true; } }
        private Int32 valuePriority;
        private bool setPriority;
     
        /// <summary>Initializes a new instance of the AddBrokerApplicationCommand class.</summary>
        public AddBrokerApplicationCommand()
        {
        }
     
        /// <summary>Processes input records from the pipeline.</summary>
        protected override void DoProcessRecord()
        {
            CallProxy(null);
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                /*  Parameter Validation  */
                
                var result = ReturnRecord.Success;
                var relationshipName = (string)null;
                var relationshipParty = (SdkObjectReference)null;
                var req = 0;

                var propertyNames = new List<string>();
                var propertyValues = new List<object>();

                if (setApplicationGroup)
                {
                    if (relationshipName != null) ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    relationshipName = "ApplicationGroupApplication";
                    relationshipParty = (valueApplicationGroup == null) ? (SdkObjectReference)null : ((IReferenceableSdkObject)valueApplicationGroup).GenSdkObjectReference();
                }

                if (setDesktopGroup)
                {
                    if (relationshipName != null) ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.MultipleRelationshipsSpecified, ErrorCategory.InvalidArgument, null, null));
                    relationshipName = "DesktopGroupApplication";
                    relationshipParty = (valueDesktopGroup == null) ? (SdkObjectReference)null : ((IReferenceableSdkObject)valueDesktopGroup).GenSdkObjectReference();
                }

               if (setPriority)
               {
                   propertyNames.Add("Priority");
                   propertyValues.Add(valuePriority);
               }

                if (relationshipName == null)
                {
                    ThrowTerminatingError(new SdkErrorRecord(SdkErrorId.NoRelationshipSpecified, ErrorCategory.InvalidArgument, null, null));
                }

                
                /*  Remote Call  */
                
                if (InputObject != null)
                {
                    var parsedUids = new Int32[this.InputObject.Length];
                    for (int i = 0; i < this.InputObject.Length; i++)
                    {
                        parsedUids[i] = this.InputObject[i].Uid;
                    }
                    result = proxy.AddChbApplicationByUniqueId(out req, SnapIn.Version, relationshipName, relationshipParty, 
                        parsedUids, propertyNames.ToArray(), propertyValues.ToArray(), LoggingId);
                }
                else
                {
                    result = proxy.AddChbApplicationByName(out req, SnapIn.Version, relationshipName, relationshipParty, 
                        Name, propertyNames.ToArray(), propertyValues.ToArray(), LoggingId);
                }
                if (result.IsSuccess == false)
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(result));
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
    }
}
