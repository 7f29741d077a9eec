using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using Obrotro.Fma.Sdk.Filtering;
using Obrotro.Fma.Sdk.Utilities.Logging;
using Obrotro.Xaxd.Wcf.Client.Interfaces;
using Obrotro.Broker.Admin.SDK.SupportClasses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Handle logging, for commands that perform mutation operations.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public abstract class LoggingCmdletBase : WCFCmdletBase
    {
        [Parameter(Mandatory = false)]
        public Guid? LoggingId { get; set; }
    }

    /// <summary>
    /// This class is for Get cmdlets that do not have -Property support. It includes boilerplate to return success or error records.
    /// </summary>
    public abstract class SimpleGetCmdletBase : CmdletBase
    {
        private const int chunkSize = 1000;

        protected abstract string RemoteOperationName { get; }

        protected virtual GetEntryPoint GetEntryPoint
        {
            get { return CallProxy<GetEntryPoint>(proxy => proxy.GetChbCommon); }
        }

        protected virtual ReturnRecord StatusWhenNoRecordsAreReturned(ReturnRecord status)
        {
            return status;
        }

        protected virtual void PerformClientSideConversion(ref object[] objects)
        {
            TimeConversion.ToLocalTime(objects);
        }

        /// <summary>
        /// Some Get arguments support additional values but the
        /// snapin assembly needs to translate such values into
        /// something the broker snapin server can support.
        /// </summary>
        /// <param name="args">The arguments to convert.</param>
        protected virtual void OutboundArgumentConversion(Dictionary<string, object> args)
        {
            // default does nothing
        }

        /// <summary>
        /// Entry point for all get style cmdlets.
        /// </summary>
        protected override void DoProcessRecord()
        {
            CallProxy((Action<IBrokerAdminService>)null);
        }

        protected virtual ReturnRecord PerformChunkedGet<SdkObjectType, NullableUniqueType>(out int totalAvailableResultCount, out object[] records, Version snapinVersion, string name, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount, string uniquePropName)
        {
            if (maximumResultCount <= chunkSize)
            {
                Log.TraceMsg("PerformChunkedGet - do unchunked get for {0} records of '{1}'", maximumResultCount, typeof(SdkObjectType));
                return CallProxy<GetEntryPoint>(proxy => proxy.GetChbCommon)(
                    out totalAvailableResultCount,
                    out records,
                    snapinVersion,
                    name,
                    arguments,
                    variables,
                    propertyList,
                    skip,
                    maximumResultCount,
                    returnTotalAvailableResultCount);
            }

            Log.TraceMsg("PerformChunkedGet - do chunked get for {0} records of '{1}'", maximumResultCount, typeof(SdkObjectType));
            List<object> chbRecords = new List<object>();

            totalAvailableResultCount = 0;
            var valueOfUniqueProperty = default(NullableUniqueType);

            var originalSkip = skip;
            var originalMaximumResultCount = maximumResultCount;
            var mustLocalSort = false;

            object sortBy;
            if (arguments.TryGetValue("SortBy", out sortBy))
            {
                var pattern = new Regex($@"^\s*\+?\s*{uniquePropName}\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                mustLocalSort = !pattern.IsMatch((string)sortBy);
                if (mustLocalSort)
                    maximumResultCount = int.MaxValue;
            }

            var uniqueOnlyFilter = string.Empty;
            object userFilter;
            if (arguments.TryGetValue("Filter", out userFilter))
            {
                uniqueOnlyFilter = (string)userFilter;
                var scriptMatch = ScriptblockPattern.Match(uniqueOnlyFilter);
                if (scriptMatch.Success)
                {
                    // If the filter was passed as a scriptblock, we need to strip
                    // the curly braces for the filter to work correctly.
                    uniqueOnlyFilter = scriptMatch.Groups["expressionBody"].Value;
                    Log.TraceMsg("PerformChunkedGet - filter '{0}' has explicit scriptblock, stripping curly braces, now '{1}'", userFilter, uniqueOnlyFilter);
                }
            }

            if (propertyList != null && !propertyList.Contains(uniquePropName, StringComparer.OrdinalIgnoreCase))
            {
                propertyList = propertyList.Append(uniquePropName).ToArray();
            }

            // Always sort by the given unique property for unchunked fetch
            arguments["SortBy"] = uniquePropName;

            maximumResultCount = Convert.ToInt32(Math.Min((long)maximumResultCount + skip, int.MaxValue));
            skip = 0;
            ReturnRecord getRecordSetResult = ReturnRecord.Success;
            var uniqueProperty = typeof(SdkObjectType).GetProperty(uniquePropName);
            while (chbRecords.Count < maximumResultCount)
            {
                var filter = new StringBuilder(uniqueOnlyFilter);
                if (valueOfUniqueProperty != null)
                {
                    if (uniqueOnlyFilter.Length != 0)
                        filter.Append(" -and ");
                    filter.Append(uniquePropName);
                    filter.Append(" -gt ");
                    filter.Append(valueOfUniqueProperty);
                }
                if (filter.Length > 0)
                {
                    arguments["Filter"] = filter.ToString();
                }

                var chunkMaximumResultCount = maximumResultCount - chbRecords.Count;
                if (chunkMaximumResultCount > chunkSize)
                {
                    chunkMaximumResultCount = chunkSize;
                }
                int chunkTotalAvailableResultCount;
                getRecordSetResult = CallProxy<GetEntryPoint>(proxy => proxy.GetChbCommon)(
                    out chunkTotalAvailableResultCount,
                    out records,
                    snapinVersion,
                    name,
                    arguments,
                    variables,
                    propertyList,
                    skip,
                    chunkMaximumResultCount,
                    returnTotalAvailableResultCount);
                if (chbRecords.Count == 0)
                {
                    totalAvailableResultCount = chunkTotalAvailableResultCount;
                }
                if (!getRecordSetResult.IsSuccess && !getRecordSetResult.IsPartialData)
                {
                    Log.TraceMsg("PerformChunkedGet - chunk get failed : {0}", getRecordSetResult);
                    records = chbRecords.ToArray();
                    return getRecordSetResult;
                }

                Log.TraceMsg("PerformChunkedGet - chunk get returned {0} records", records.Length);
                if (records.Length < chunkMaximumResultCount)
                {
                    Log.TraceMsg("PerformChunkedGet - chunked get complete");
                    chbRecords.AddRange(records);
                    break;
                }

                chbRecords.AddRange(records);
                valueOfUniqueProperty = (NullableUniqueType)uniqueProperty.GetValue(records.Last());
            }

            var sortedRecords = chbRecords.AsEnumerable();
            if (mustLocalSort)
            {
                Log.TraceMsg("PerformChunkedGet - sort result by '{0}'", sortBy);
                var sortList = ((string)sortBy).Split(',');
                IOrderedEnumerable<dynamic> orderedRecords = null;
                foreach (var sortClause in sortList)
                {
                    var sortProp = sortClause.Trim(new[] { '-', '+', ' ' });
                    var sortKey = typeof(SdkObjectType).GetProperty(sortProp);
                    if (sortKey == null)
                    {
                        records = chbRecords.ToArray();
                        return ReturnRecord.UnknownError;
                    }

                    if (orderedRecords == null)
                    {
                        if (sortClause.StartsWith("-"))
                        {
                            orderedRecords = sortedRecords.OrderByDescending(o => sortKey.GetValue(o));
                        }
                        else
                        {
                            orderedRecords = sortedRecords.OrderBy(o => sortKey.GetValue(o));
                        }
                    }
                    else
                    {
                        if (sortClause.StartsWith("-"))
                        {
                            orderedRecords = orderedRecords.ThenByDescending(o => sortKey.GetValue(o));
                        }
                        else
                        {
                            orderedRecords = orderedRecords.ThenBy(o => sortKey.GetValue(o));
                        }
                    }
                }
                sortedRecords = orderedRecords;
            }

            if (originalSkip != 0)
            {
                sortedRecords = sortedRecords.Skip(originalSkip);
            }

            if (originalMaximumResultCount != maximumResultCount)
            {
                sortedRecords = sortedRecords.Take(originalMaximumResultCount);
            }

            records = sortedRecords.ToArray();
            return getRecordSetResult;
        }

        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            try
            {
                int totalAvailableResultCount;
                object[] records;
                string[] propertyList = null;

                int maximumResultCount = this.GetParameter("MaxRecordCount", 250);
                int skip = this.GetParameter("Skip", 0);
                bool returnTotalAvailableResultCount = this.GetSwitchParameter("ReturnTotalRecordCount");

                var arguments = this.GetParameters();
                var variables = this.GetFilterVariables();

                OutboundArgumentConversion(arguments);
                OutboundArgumentConversion(variables);

                ReturnRecord getRecordSetResult = ReturnRecord.Success;

                if (this.CmdletVerb() == "Group")
                {
                    GroupInfo[] groupInfoResult;
                    getRecordSetResult = proxy.GroupChbCommon(
                        out totalAvailableResultCount,
                        out groupInfoResult,
                        SnapIn.Version,
                        RemoteOperationName,
                        arguments,
                        variables,
                        this.GetParameter("Property", string.Empty),
                        skip,
                        maximumResultCount,
                        returnTotalAvailableResultCount,
                        null);
                    records = groupInfoResult;
                }
                else
                {
                    propertyList = this.GetParameter<string[]>("Property", null);
                    if ((propertyList != null) &&
                        (propertyList.Length == 1) &&
                        (propertyList[0].Contains(",")))
                    {
                        propertyList = propertyList[0].Split(new char[] { ',' });
                    }

                    getRecordSetResult = GetEntryPoint(
                        out totalAvailableResultCount,
                        out records,
                        SnapIn.Version,
                        RemoteOperationName,
                        arguments,
                        variables,
                        propertyList,
                        skip,
                        maximumResultCount,
                        returnTotalAvailableResultCount);
                }

                if (getRecordSetResult.IsSuccess &&
                    (records == null || records.Length == 0) ||
                    getRecordSetResult == ReturnRecord.UnknownObject)
                {
                    getRecordSetResult = StatusWhenNoRecordsAreReturned(getRecordSetResult);
                }

                if (getRecordSetResult.IsSuccess || getRecordSetResult.IsPartialData)
                {
                    PerformClientSideConversion(ref records);
                    records.SubsetProperties(propertyList);
                    WriteObject(records, true);
                    if (returnTotalAvailableResultCount)
                    {
                        WriteError(new PartialDataErrorRecord(records == null ? 0 : records.Length, totalAvailableResultCount));
                    }
                    else if (getRecordSetResult.IsPartialData)
                    {
                        if (!this.MyInvocation.BoundParameters.ContainsKey("MaxRecordCount"))
                        {
                            WriteWarning(string.Format(CultureInfo.CurrentCulture, ErrorMessages.PartialDataReturned, records.Length));
                        }
                    }
                }
                else
                {
                    if (getRecordSetResult.IsUnknownObject)
                    {
                        WriteError(new SdkErrorRecord(SdkErrorId.UnknownObject, ErrorCategory.ObjectNotFound, null, getRecordSetResult.ErrorData, new ItemNotFoundException(ErrorMessages.UnknownObject)));
                    }
                    else
                    {
                        ThrowTerminatingError(ErrorRecordForReturnRecord(getRecordSetResult));
                    }
                }
            }
            catch (Exception ex)
            {
                ThrowTerminatingError(SdkErrorRecordForException(ex));
            }
        }

        private static readonly Regex ScriptblockPattern = new Regex(
            @"^\s*\{(?<expressionBody>.+)\}\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
    }

    public abstract class SimpleGetWithPropertyCmdletBase : SimpleGetCmdletBase
    {
        [Parameter(Mandatory = false)]
        public string[] Property { get; set; }
    }

    /// <summary>
    /// Used to Get counts or with Property parameter
    /// </summary>
    public abstract class AdvancedGetGroupCmdletBase : SimpleGetCmdletBase
    {
        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        public SwitchParameter ReturnTotalRecordCount { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [ValidateRange(0, int.MaxValue)]
        public int MaxRecordCount { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [ValidateRange(0, int.MaxValue)]
        public int Skip { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        [ValidateNotNullOrEmpty]
        public string SortBy { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [FilterParameter]
        [ValidateNotNullOrEmpty]
        public string Filter { get; set; }

        [Parameter(Mandatory = false, ParameterSetName = "Filter")]
        [ValidateNotNullOrEmpty]
        [FilterParameter]
        public Guid FilterScope { get; set; }

    }

    /// <summary>
    /// This class is for Get cmdlets with filtering, paging, counts and the Property parameter
    /// </summary>
    public abstract class AdvancedGetCmdletBase : AdvancedGetGroupCmdletBase
    {
        [Parameter(Mandatory = false)]
        public string[] Property { get; set; }
    }

    /// <summary>
    /// This class is for Get cmdlets that return group information
    /// </summary>
    public abstract class AdvancedGroupCmdletBase : AdvancedGetGroupCmdletBase
    {
        //  This parameter has to be manually passed to the proxy
        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string Property { get; set; }
    }

    public class NameAvailability
    {
        public string Name { get; set; }
        public bool Available { get; set; }
    }
}
