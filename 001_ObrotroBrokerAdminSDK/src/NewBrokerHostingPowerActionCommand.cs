namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Management.Automation;
    using System.Collections.Generic;
    using System.Linq;
    using Obrotro.Fma.Sdk;
    using Obrotro.Fma.DBA;
    using Obrotro.Fma.DBA.SqlSupport;
    using GpDocument;
    using GpDocument.XmlConfigDocument;
    using Obrotro.Fma.Utils;
    using System.CodeDom.Compiler;

    /// <summary>
    /// <para type="synopsis">
    /// Queues a new power action for a hosted machine.
    /// </para>
    /// <para type="description">
    /// The New-BrokerHostingPowerAction cmdlet queues a new broker power action for execution against the specified machine.
    /// <br />
    /// <br />
    /// Use the Get-BrokerHostingPowerAction cmdlet to retrieve queued and completed power actions.
    /// </para>
    /// <example>
    /// <code>
    /// PS&gt; new-brokerhostingpoweraction -Action "SendKeys" -MachineName "S-D2\XS-BED-1"
    /// </code>
    /// <para>This command queues a SendKeys action to the BED_1 machine.</para>
    /// </example>
    /// <example>
    /// <code>
    /// PS&gt; new-brokerhostingpoweraction -Action "Reset" -ActualPriority 2 -MachineName "S-D2\XS-BED-2"
    /// </code>
    /// <para>This command queues a reset broker action with priority 2 to the BED_2 machine</para>
    /// </example>
    /// </summary>
    [OutputType(typeof(HostingPowerAction))]
    [Cmdlet(VerbsCommon.New, "BrokerHostingPowerAction")]
    [GeneratedCode(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
    public class NewBrokerHostingPowerActionCommand : LoggingCmdletBase
    {
        List<Dictionary<string, object>> pipelineHostingPowerActions = new List<Dictionary<string, object>>();
        const int BatchSize = 200;
        private PowerManagementAction valueAction;
        private bool setAction;
        private bool restoreAction;
        /// <summary>
        /// The power action being taken against the machine
        /// </summary>
        [Parameter(Mandatory = true,
            ValueFromPipeline = false,
            ValueFromPipelineByPropertyName = true)]
        public PowerManagementAction Action
        {
            get
            {
                return valueAction;
            }
            set
            {
                valueAction = value;
                if (restoreAction == true)
                {
                    setAction = false;
                    restoreAction = false;
                }
                else
                {
                    setAction = true;
                }
            }
        }

        private int valueActualPriority;
        private bool setActualPriority;
        private bool restoreActualPriority;
        /// <summary>
        /// The priority of the broker power action.
        /// </summary>
        [Parameter(Mandatory = false,
            ValueFromPipelineByPropertyName = true)]
        public int ActualPriority
        {
            get
            {
                return valueActualPriority;
            }
            set
            {
                valueActualPriority = value;
                if (restoreActualPriority == true)
                {
                    setActualPriority = false;
                    restoreActualPriority = false;
                }
                else
                {
                    setActualPriority = true;
                }
            }
        }

        private string valueMachineName;
        private bool setMachineName;
        private bool restoreMachineName;
        /// <summary>
        /// Specifies the machine name of the machine against which the power action is being taken.
        /// </summary>
        [Parameter(Mandatory = true,
            Position = 1,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true)]
        public string MachineName
        {
            get
            {
                return valueMachineName;
            }
            set
            {
                valueMachineName = value;
                if (restoreMachineName == true)
                {
                    setMachineName = false;
                    restoreMachineName = false;
                }
                else
                {
                    setMachineName = true;
                }
            }
        }

        #region Pipeline
        protected override void DoProcessRecord()
        {
            var parameters = new Dictionary<string, object>();

            if (setAction == true)
            {
                parameters["Action"] = valueAction;
            }
            if (setActualPriority == true)
            {
                parameters["ActualPriority"] = valueActualPriority;
            }
            if (setMachineName == true)
            {
                parameters["MachineName"] = valueMachineName;
            }

            pipelineHostingPowerActions.Add(parameters);

            // Any object having been set in this session needs to be restored to unaltered
            SetCmdletBindedPropertiesToRestore();

            if (pipelineHostingPowerActions.Count >= BatchSize)
            {
                this.CallProxy();
                pipelineHostingPowerActions.Clear();
            }
            return;
        }

        protected override void EndProcessing()
        {
            if (pipelineHostingPowerActions.Any())
            {
                this.CallProxy();
            }
        }

        private void SetCmdletBindedPropertiesToRestore()
        {
            if (setAction == true)
            {
                restoreAction = true;
            }
            if (setActualPriority == true)
            {
                restoreActualPriority = true;
            }
            if (setMachineName == true)
            {
                restoreMachineName = true;
            }
        }

        private void TimeAdjustedWriteObject(HostingPowerAction[] objects)
        {
            foreach (HostingPowerAction o in objects)
            {
                // Each date we output is converted from UTC to local time
                o.RequestTime = o.RequestTime.ToLocalTime();
                if (o.ActionCompletionTime != null)
                {
                    o.ActionCompletionTime = o.ActionCompletionTime.Value.ToLocalTime();
                }
                if (o.ActionStartTime != null)
                {
                    o.ActionStartTime = o.ActionStartTime.Value.ToLocalTime();
                }
                this.WriteObject(o);
            }
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> propNames = null;
            List<object> propValues = null;

            try
            {
                if (pipelineHostingPowerActions.Count == 1)
                {
                    // Single change :
                    propNames = new List<string>(pipelineHostingPowerActions[0].Keys);
                    propValues = new List<object>(pipelineHostingPowerActions[0].Values);

                    // Define result variables
                    ReturnRecord returnValue = ReturnRecord.Success;
                    HostingPowerAction returnObject;

                    // Create
                    returnValue = proxy.NewChbHostingPowerAction(out returnObject, SnapIn.Version, propNames.ToArray(), propValues.ToArray(), LoggingId);

                    if (returnValue.IsSuccess)
                    {
                        TimeAdjustedWriteObject(new HostingPowerAction[] { returnObject });
                    }
                    else
                    {
                        PerformErrorAction(ErrorRecordForReturnRecord(returnValue));
                        return;
                    }
                }
                else if (pipelineHostingPowerActions.Count > 1)
                {
                    // Batching

                    // The property names and values are taken from the
                    // first parameter set; the machine names are sent
                    // separately for every record in the batch
                    propNames = new List<string>(pipelineHostingPowerActions[0].Keys);

                    // Marshal batching items into arrays for transmission to server :
                    propValues = new List<object>(pipelineHostingPowerActions[0].Values);

                    // Create an array of the names of the machines that we want.
                    string[] specifiedMachines = (from Dictionary<string, object> props
                                                  in pipelineHostingPowerActions
                                                  select props["MachineName"]).Cast<string>().ToArray();

                    // Define result variables
                    ReturnRecord returnValue = ReturnRecord.Success;
                    HostingPowerAction[] returnObjects;

                    // Create
                    returnValue = proxy.NewChbHostingPowerActions(out returnObjects, SnapIn.Version, propNames.ToArray(), propValues.ToArray(), specifiedMachines, LoggingId, null);

                    if (returnObjects != null)
                    {
                        TimeAdjustedWriteObject(returnObjects);
                    }

                    if (!returnValue.IsSuccess)
                    {
                        PerformErrorAction(ErrorRecordForReturnRecord(returnValue));
                        return;
                    }
                }
                return;
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception e)
            {
                PerformErrorAction(SdkErrorRecordForException(e));
            }
        }
        #endregion
    }
}
