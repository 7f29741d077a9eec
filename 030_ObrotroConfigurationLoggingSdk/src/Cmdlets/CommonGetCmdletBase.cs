/*
 * Base for query-style Get cmdlets. Process collects the paging values, the bound filter
 * parameters, the Filter string and the filter variables through FilteringHelper, sends them in
 * one CommonGet call on the service proxy, and writes the returned records to the pipeline.
 * Derived cmdlets can change the query through the virtual hooks SubsetOfProperties,
 * RemoteOperationName, StatusWhenNoRecordsAreReturned and CommonGet itself. They can also narrow
 * the user's Filter with AddToFilter before Process runs. Process turns partial-data and
 * unknown-object results into success, so WcfCmdletBase.ProcessRecord raises no terminating error
 * for them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;
using Obrotro.ConfigurationLogging.Sdk.Utility;

namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets
{
    public abstract class CommonGetCmdletBase : WcfCmdletBase
    {
        [Parameter]
        public SwitchParameter ReturnTotalRecordCount { get; set; }
        
        [Parameter]
        [ValidateRange(0, Int32.MaxValue)]
        public int MaxRecordCount { get; set; }

        [Parameter]
        [ValidateRange(0, Int32.MaxValue)]
        public int Skip { get; set; }

        [ValidateNotNullOrEmpty]
        [Parameter]
        [FilterParameter]
        public string SortBy { get; set; }

        [ValidateNotNullOrEmpty]
        [FilterParameter]
        [Parameter]
        public string Filter { get; set; }


        /// <summary>
        /// Joins one equality test per value with -and. For parameter Name and values {a, b} the
        /// result is "Name -eq a -and Name -eq b". Values are inserted unquoted, and a null or
        /// empty array gives an empty string.
        /// </summary>
        protected static string BuildAndList(string parameter, string[] values)
        {
            string[] parts = (values ?? new string[0]).Select(x => string.Format(CultureInfo.InvariantCulture, "{0} -eq {1}", parameter, x)).ToArray();
            return string.Join(" -and ", parts);
        }

        /// <summary>
        /// This is the one place where the query reaches the service; it is virtual so derived
        /// cmdlets can replace or wrap the remote call.
        /// </summary>
        protected virtual ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            return this.Proxy.CommonGet(
                out totalAvailableResultCount,
                out records,
                operationName,
                arguments,
                variables,
                propertyList,
                skip,
                maximumResultCount,
                returnTotalAvailableResultCount);
        }

        protected virtual string[] SubsetOfProperties()
        {
            return null;
        }

        protected virtual string RemoteOperationName()
        {
            return FilteringHelper.RemoteOperationName(this);
        }

        protected virtual ReturnRecord StatusWhenNoRecordsAreReturned(ReturnRecord status)
        {
            return status;
        }

        protected override ReturnRecord Process()
        {
            int count;
            object[] records;

            // 250 and 0 are the defaults passed for MaxRecordCount and Skip.
            int maximumResultCount = FilteringHelper.GetParameter<int>(
                this,
                "MaxRecordCount",
                250);
            int skip = FilteringHelper.GetParameter<int>(this, "Skip", 0);
            bool returnTotalRecordCount = FilteringHelper.GetSwitchParameter(this, "ReturnTotalRecordCount");

            Dictionary<string, object> parameters = FilteringHelper.GetParameters(this);
            // Filter is added only when it is non-empty, so an empty string never reaches the
            // service as a filter.
            if (!string.IsNullOrEmpty(this.Filter))
            {
                parameters["Filter"] = this.Filter;
            }

            Dictionary<string, object> variables = FilteringHelper.GetFilterVariables(this);

            string[] subsetOfProperties = this.SubsetOfProperties();
            // A single comma-joined entry is expanded, so {"Name,Id"} becomes {"Name", "Id"}; any
            // spaces around the names are kept.
            if (subsetOfProperties != null
                && subsetOfProperties.Length == 1 && subsetOfProperties[0].Contains(","))
            {
                subsetOfProperties = subsetOfProperties[0].Split(',');
            }

            ReturnRecord status = this.CommonGet(
                out count,
                out records,
                this.RemoteOperationName(),
                parameters,
                variables,
                subsetOfProperties,
                skip,
                maximumResultCount,
                returnTotalRecordCount);

            // By operator precedence this reads (success with no records) or UnknownObject. In
            // either case a derived class can replace the status before any output is written.
            if (status.IsSuccess && (records == null || records.Length == 0) || status.Matches(ReturnCode.UnknownObject))
            {
                status = this.StatusWhenNoRecordsAreReturned(status);
            }

            if (status.IsSuccess || status.Matches(ReturnCode.PartialData))
            {
                // Partial data still writes whatever records came back, after trimming them to the
                // requested properties.
                FilteringHelper.SubsetProperties(records, subsetOfProperties);

                this.WriteObject(records, true);

                if (returnTotalRecordCount)
                {
                    // The total count goes to the error stream as a PartialDataErrorRecord that
                    // carries the returned count and the available total; the returned count is 0
                    // when records is null.
                    this.WriteError(new PartialDataErrorRecord(records == null ? 0 : records.Length, count, StringTable.GetStringForCode(ReturnCode.PartialDataDetail)));
                }

                // The warning appears only when the default limit cut the result short, not when
                // the user set MaxRecordCount.
                if (status.Matches(ReturnCode.PartialData) && !this.MyInvocation.BoundParameters.ContainsKey("MaxRecordCount"))
                {
                    this.WriteWarning(string.Format(CultureInfo.CurrentCulture, StringTable.GetStringForCode(ReturnCode.PartialDataReturned), records.Length));
                }
            }
            else if (status.Matches(ReturnCode.UnknownObject))
            {
                this.WriteError(SdkErrorRecord.CreateErrorRecord(new ItemNotFoundException("Object does not exist"), ReturnCode.UnknownObject, ErrorCategory.ObjectNotFound));
            }

            // Both codes were already reported above as output, a warning or an error. They become
            // success here so ProcessRecord does not also throw a terminating error.
            if (status.Matches(ReturnCode.PartialData) || status.Matches(ReturnCode.UnknownObject))
            {
                status = ReturnRecord.CreateRecord(ReturnCode.Success);
            }

            return status;
        }

        /// <summary>
        /// Combines filterQuery with the user's filter. A user filter, wrapped in braces or not, is
        /// kept inside the new block with -and. With no user filter, filterQuery stands alone.
        /// </summary>
        protected void AddToFilter(string filterQuery)
        {
            // An empty or null addition leaves Filter untouched.
            if (string.IsNullOrEmpty(filterQuery))
            {
                return;
            }

            if (this.Filter == null)
            {
                this.Filter = string.Empty;
            }

            string userQuery = this.Filter.Trim();
            // The pattern needs at least one character between the braces. With filterQuery F, "{
            // A }" yields the group " A " and the new filter "{ F -and ( A ) }". A bare "A" is
            // wrapped the same way by the second branch.
            Regex regex = new Regex("^{(.+)}$");

            var isSimpleQuery = regex.Match(userQuery);
            if (isSimpleQuery.Success && isSimpleQuery.Groups.Count == 2)
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, isSimpleQuery.Groups[1].Value);
            }
            else if (userQuery.Length > 0)
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, userQuery);
            }
            else
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} }}", filterQuery);
            }
        }
    }
}
