/*
 * Serves as the base for PowerShell get cmdlets that send a paged, filtered query through a WCF
 * proxy and write the returned records to the pipeline. Process reads MaxRecordCount, Skip and
 * ReturnTotalRecordCount through FilteringHelper. It gathers the bound parameters and filter
 * variables, then calls the overridable CommonGet with the names from RemoteOperationName and the
 * properties from SubsetOfProperties. Successful or partial results are trimmed to the property
 * list and written one record at a time. Partial-data and unknown-object statuses are then turned
 * into Success. Filter text added through AddToFilter only reaches the query if it is added before
 * Process reads Filter.
 */
namespace Obrotro.Host.Sdk.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Management.Automation;
    using System.Text.RegularExpressions;
    using Obrotro.Host.Sdk.Utility;
    
    /// <summary>
    /// CommonGet is an operation supported Via WCF over all relevant subnodes.
    /// </summary>
    public abstract class CommonGetCmdletBase : WcfCmdletBase
    {
        #region Commonparameters
        /// <summary>
        /// When set, Process writes a PartialDataErrorRecord with the returned and total counts to
        /// the error stream, after the records.
        /// </summary>
        [Parameter]
        public SwitchParameter ReturnTotalRecordCount
        {
            get;
            set;
        }

        /// <summary>
        /// Limited to 0 through int.MaxValue; whether the caller bound it decides if a partial-data
        /// warning is shown.
        /// </summary>
        [Parameter]
        [ValidateRange(0, 0x7fffffff)]
        public int MaxRecordCount
        {
            get;
            set;
        }

        [Parameter]
        [ValidateRange(0, 0x7fffffff)]
        public int Skip
        {
            get;
            set;
        }

        [Parameter]
        [FilterParameter()]
        [ValidateNotNullOrEmpty()]
        public string SortBy
        {
            get;
            set;
        }

        /// <summary>
        /// Copied into the arguments under the key "Filter" only when non-empty; AddToFilter
        /// rewrites it in place.
        /// </summary>
        [FilterParameter()]
        [Parameter()]
        [ValidateNotNullOrEmpty()]
        public string Filter
        {
            get;
            set;
        }
        #endregion
        
        #region Shared Query Building
        /// <summary>
        /// Appends a-and statement for each value to the parameter provided
        /// </summary>
        protected static string BuildAndList(string parameter, string[] values)
        {
            // A null values array becomes an empty one, so the result is an empty string, which
            // AddToFilter ignores. Values are inserted without quoting: parameter "Name" with
            // values {"a","b"} gives "Name -eq a -and Name -eq b".
            string[] filterBits = (values ?? new string[0]).Select(x => string.Format(CultureInfo.InvariantCulture, "{0} -eq {1}", parameter, x)).ToArray();
            return string.Join(" -and ", filterBits);
        }
        #endregion

        #region CommonGet Overridable Behaviour
        /// <summary>
        /// Forwards unchanged to the proxy; derived cmdlets can override it to change or wrap the
        /// remote call.
        /// </summary>
        protected virtual ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName,
            Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            return this.Proxy.CommonGet(out totalAvailableResultCount, out records, operationName, arguments, variables, propertyList, skip,
                maximumResultCount, returnTotalAvailableResultCount);
        }

        /// <summary>
        /// Null means no subset, so Process passes a null property list to the call and to
        /// SubsetProperties.
        /// </summary>
        protected virtual string[] SubsetOfProperties()
        {
            return null;
        }

        protected virtual string RemoteOperationName()
        {
            return Obrotro.Host.Sdk.Cmdlets.FilteringHelper.RemoteOperationName(this);
        }

        /// <summary>
        /// Called only when the call succeeded but produced no records; derived cmdlets can return
        /// a different status, such as a failure, here.
        /// </summary>
        protected virtual ReturnRecord StatusWhenNoRecordsAreReturned(ReturnRecord status)
        {
            return status;
        }
        #endregion
        
        #region Overridden SDK Base
        protected override ReturnRecord Process()
        {
            int totalAvailableResultCount;
            object[] records;

            int maximumResultCount = FilteringHelper.GetParameter(this, "MaxRecordCount", 250);
            int skip = FilteringHelper.GetParameter(this, "Skip", 0);
            bool returnTotalAvailableResultCount = FilteringHelper.GetSwitchParameter(this, "ReturnTotalRecordCount");
            Dictionary<string, object> arguments = FilteringHelper.GetParameters(this);
            // An empty Filter adds no "Filter" entry, so whatever GetParameters produced for that
            // key is left as it is.
            if (!string.IsNullOrEmpty(this.Filter))
            {
                arguments["Filter"] = this.Filter;
            }
            
            Dictionary<string, object> variables = FilteringHelper.GetFilterVariables(this);
            string[] propertyList = this.SubsetOfProperties();
            // A single comma-separated entry is split with no trimming: {"Name,Uid"} becomes
            // {"Name","Uid"}, but "Name, Uid" gives " Uid".
            if (propertyList != null && propertyList.Length == 1 && propertyList[0].Contains(","))
            {
                propertyList = propertyList[0].Split(',');
            }

            ReturnRecord status = CommonGet(out totalAvailableResultCount, out records, RemoteOperationName(), arguments, variables, propertyList, skip,
                maximumResultCount, returnTotalAvailableResultCount);
            if (status.IsSuccess == true)
            {
                // Null and zero-length record arrays are treated alike.
                if (records == null || records.Length == 0)
                {
                    status = StatusWhenNoRecordsAreReturned(status);
                }
            }

            if (status.IsSuccess || status.Matches(ReturnCode.PartialData))
            {
                FilteringHelper.SubsetProperties(records, propertyList);
                this.WriteObject(records, true);

                if (returnTotalAvailableResultCount)
                {
                    // Output as an error record to avoid affecting commands which pipe this output to another command
                    this.WriteError(new PartialDataErrorRecord(records == null ? 0 : records.Length, totalAvailableResultCount, StringTable.GetStringForCode(ReturnCode.PartialDataDetail)));
                }
                // BoundParameters holds only what the caller actually supplied, so a default limit
                // never counts as a request.
                if (status.Matches(ReturnCode.PartialData) && !this.MyInvocation.BoundParameters.ContainsKey("MaxRecordCount"))
                {
                    // if MaxRecordCount is not passed and partial data is available, show a warning message.
                    this.WriteWarning(string.Format(CultureInfo.CurrentCulture, StringTable.GetStringForCode(ReturnCode.PartialDataReturned), records.Length));
                }
            }
            else if (status.Matches(ReturnCode.UnknownObject))
            {
                // A missing object becomes a non-terminating ObjectNotFound error, so the pipeline
                // keeps running.
                WriteError(SdkErrorRecord.CreateErrorRecord(new ItemNotFoundException("Object does not exist"), ReturnCode.UnknownObject, ErrorCategory.ObjectNotFound));
            }

            // Both statuses have already been reported through records, warnings or errors, so the
            // caller gets Success; any other failure is returned unchanged.
            if (status.Matches(ReturnCode.PartialData) || status.Matches(ReturnCode.UnknownObject))
            {
                status = ReturnRecord.CreateRecord(ReturnCode.Success);
            }

            return status;
        }
        #endregion

        #region Internal Build Filters
        /// <summary>
        /// Empty queries are ignored. An existing filter "{old}" or "old" is combined as "{ new -and
        /// (old) }"; with no existing filter the result is "{ new }".
        /// </summary>
        protected void AddToFilter(string filterQuery)
        {
            if (string.IsNullOrEmpty(filterQuery))
            {
                return;
            }

            // A null Filter is treated as empty, so the first added query produces "{ query }".
            if (this.Filter == null)
            {
                this.Filter = string.Empty;
            }


            string filterWithoutBrackets = this.Filter.Trim();
            // Strips one outer pair of braces from the trimmed filter: Filter "{ A }" plus query
            // "B" captures " A " and gives "{ B -and ( A ) }".
            Regex regex = new Regex("^{(.+)}$");
            Match match = regex.Match(filterWithoutBrackets);
            if (match.Success && match.Groups.Count == 2)
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, match.Groups[1].Value);
            }
            else if (filterWithoutBrackets.Length > 0)
            {
                // An unbraced filter is wrapped as it is: Filter "A" plus query "B" gives "{ B
                // -and (A) }".
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, filterWithoutBrackets);
            }
            else
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} }}", filterQuery);
            }
        }
        #endregion
    }
}
