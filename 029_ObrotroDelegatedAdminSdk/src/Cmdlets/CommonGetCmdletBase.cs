namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Management.Automation;
    using System.Text.RegularExpressions;
    using Obrotro.DelegatedAdmin.Sdk.Utility;

    /// <summary>
    /// Attempts to reduce the duplication of code between Get-**** commands
    /// </summary>
    public abstract class CommonGetCmdletBase : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the total number of matching records for the current query should be reported
        /// in addition to the records themselves. It can occur in conjunction with any other filtering criteria to be specified.
        /// </summary>
        [Parameter]
        public SwitchParameter ReturnTotalRecordCount { get; set; }
        
        /// <summary>
        /// Gets or sets does not describe else but its purpose - to enable using multiple queries for retrieving information from
        /// servers with high loads.
        /// </summary>
        [Parameter]
        [ValidateRange(0, Int32.MaxValue)]
        public int MaxRecordCount { get; set; }

        /// <summary>
        /// Gets or sets does not describe else but its purpose - to enable using multiple queries for retrieving information from
        /// servers with high loads. Typically, this property is set automatically via PowerShell
        /// </summary>
        [Parameter]
        [ValidateRange(0, Int32.MaxValue)]
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the string to be used to specify the property to be used for sorting.
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        [FilterParameter]
        public string SortBy { get; set; }
        
        /// <summary>
        /// Gets or sets the filter string for the get operation - only records that match this filter will be returned
        /// </summary>
        [Parameter]
        [ValidateNotNullOrEmpty]
        [FilterParameter]
        public string Filter { get; set; }

        /// <summary>
        /// Create a union query term from an array of values
        /// </summary>
        /// <param name="parameter">which parameter to filter on</param>
        /// <param name="values">the input from the command line</param>
        /// <returns>The final union term</returns>
        protected static string BuildAndList(string parameter, string[] values)
        {
            // A null values array yields an empty string. Each value is inserted verbatim, for
            // example ("Name", ["a","b"]) gives "Name -eq a -and Name -eq b".
            string[] queries = (values ?? new string[0]).Select(x => string.Format(CultureInfo.InvariantCulture, "{0} -eq {1}", parameter, x)).ToArray();
            return string.Join(" -and ", queries);
        }

        /// <summary>
        /// Calls the service to get the records that match the query.
        /// </summary>
        /// <param name="totalAvailableResultCount">returns the total number of results that could be returned.</param>
        /// <param name="records">Output array of all records that match.</param>
        /// <param name="operationName">the operation name we want to call</param>
        /// <param name="arguments">holds the keys and values for the query we want to pass to the LogicEngine</param>
        /// <param name="variables">holds the keys and values for the query term variables.</param>
        /// <param name="propertyList">the list of properties to return, empty or null indicates all properties</param>
        /// <param name="skip">The number of items to omit from the beginngin of the results.</param>
        /// <param name="maximumResultCount">Specifies the number of results desired by the host.</param>
        /// <param name="returnTotalAvailableResultCount">Setting this flag to true will request the <paramref name="totalAvailableResultCount"/> from the logic engine.</param>
        /// <returns>the status of the call</returns>
        protected virtual ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            return this.Proxy.CommonGet(out totalAvailableResultCount, out records, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }

        /// <summary>
        /// Place holder.  In many cases, the derived class will need to return a subset of the properties of the object.  To do this,
        /// the derived class overrides this function - property-based filtering.
        /// </summary>
        /// <returns>The subset of properties we'd like to restrict the queries to.</returns>
        protected virtual string[] SubsetOfProperties()
        {
            return null;
        }

        /// <summary>
        /// Place holder.  In many cases, the derived class will need to override the remote operation name.  To do this,
        /// the derived class overrides this function.
        /// </summary>
        /// <returns>The remote operation name.</returns>
        protected virtual string RemoteOperationName()
        {
            return FilteringHelper.RemoteOperationName(this);
        }

        /// <summary>
        /// This virtual function provides a way for derived classes to modify the returned status when we know the status was SUCCESS but the data returned is empty.
        /// </summary>
        /// <param name="status">the status that was set.</param>
        /// <returns>An updated return record.</returns>
        protected virtual ReturnRecord StatusWhenNoRecordsAreReturned(ReturnRecord status)
        {
            return status;
        }

        /// <summary>
        /// Get input parameters and call derived class to set up input and call and expect a ReturnRecord to be returned
        /// </summary>
        /// <returns>the status of the command</returns>
        protected override ReturnRecord Process()
        {
            int totalNumberAvailable;
            object[] returnObjects;

            // The defaults apply when the parameter was not bound: 250 records at most, starting
            // from offset 0.
            int maxRecordCount = FilteringHelper.GetParameter<int>(this, "MaxRecordCount", 250);
            int skip = FilteringHelper.GetParameter<int>(this, "Skip", 0);
            bool getTotalRecordCount = FilteringHelper.GetSwitchParameter(this, "ReturnTotalRecordCount");

            Dictionary<string, object> queryParameters = FilteringHelper.GetParameters(this);
            if (!string.IsNullOrEmpty(this.Filter))
            {
                // An explicit -Filter overwrites any "Filter" entry gathered from the other
                // parameters.
                queryParameters["Filter"] = this.Filter;
            }

            Dictionary<string, object> queryVariables = FilteringHelper.GetFilterVariables(this);
            string[] propertyList = this.SubsetOfProperties();
            // A single comma-separated entry such as "Name,Sid" is split into ["Name","Sid"]. The
            // parts are not trimmed, so "Name, Sid" leaves " Sid" with a leading space.
            if (propertyList != null && propertyList.Length == 1 && propertyList[0].Contains(","))
            {
                propertyList = propertyList[0].Split(',');
            }

            ReturnRecord ret = this.CommonGet(out totalNumberAvailable, out returnObjects, this.RemoteOperationName(), queryParameters, queryVariables, propertyList, skip, maxRecordCount, getTotalRecordCount);

            // Many commands don't know if there are any results to give until record is returned. If no results, let the derived class adjust the status.
            if ((ret.IsSuccess && (returnObjects == null || returnObjects.Length == 0)) || ret.Matches(ReturnCode.UnknownObject))
            {
                ret = this.StatusWhenNoRecordsAreReturned(ret);
            }
            
            if (ret.IsSuccess || ret.Matches(ReturnCode.PartialData))
            {
                FilteringHelper.SubsetProperties(returnObjects, propertyList);

                // write what was found, but enumerate them
                this.WriteObject(returnObjects, true);
                if (getTotalRecordCount)
                {
                    // The total count goes to the error stream as a PartialDataErrorRecord so that
                    // it stays out of the output objects.
                    this.WriteError(new PartialDataErrorRecord(returnObjects == null ? 0 : returnObjects.Length, totalNumberAvailable, StringTable.GetStringForCode(ReturnCode.PartialDataDetail)));
                }

                // The warning is suppressed whenever the user set -MaxRecordCount explicitly,
                // whatever value was given.
                if (ret.Matches(ReturnCode.PartialData) && !this.MyInvocation.BoundParameters.ContainsKey("MaxRecordCount"))
                {
                    // only throw the "you didn't get them all" if the user hasn't bypassed that concern - assumes a sophisticated programmer.
                    this.WriteWarning(string.Format(CultureInfo.CurrentCulture, StringTable.GetStringForCode(ReturnCode.PartialDataReturned), returnObjects.Length));
                }
            }
            else if (ret.Matches(ReturnCode.UnknownObject))
            {
                this.WriteError(SdkErrorRecord.CreateErrorRecord(new ItemNotFoundException("Object does not exist"), ReturnCode.UnknownObject, ErrorCategory.ObjectNotFound));
            }

            // PartialData and UnknownObject have already been reported above, so they are mapped
            // to Success to keep ProcessRecord from raising a terminating error.
            if (ret.Matches(ReturnCode.PartialData) || ret.Matches(ReturnCode.UnknownObject))
            {
                ret = ReturnRecord.CreateRecord(ReturnCode.Success);
            }

            return ret;
        }

        /// <summary>
        /// Convenience method to add a clause to the -Filter parameter
        /// </summary>
        /// <param name="filterQuery">The query to add -- assumed not empty, nor surrounded with parentheses</param>
        protected void AddToFilter(string filterQuery)
        {
            if (string.IsNullOrEmpty(filterQuery))
            {
                return;
            }

            // add a filter condition to the filter parameter
            if (this.Filter == null)
            {
                this.Filter = string.Empty;
            }

            string currentFilter = this.Filter.Trim();

            // An existing filter is kept and combined, whether or not it is wrapped in braces.
            Regex innerContentsRegex = new Regex("^{(.+)}$");

            Match match = innerContentsRegex.Match(currentFilter);
            if (match.Success && match.Groups.Count == 2)
            {
                // The new clause is placed first and the inner contents of the old braced filter are put in parentheses,
                // for example "{ A }" plus "B" gives "{ B -and ( A ) }".
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, match.Groups[1].Value);
            }
            else if (currentFilter.Length > 0)
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, currentFilter);
            }
            else
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} }}", filterQuery);
            }
        }
    }
}
