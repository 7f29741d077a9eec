namespace Obrotro.Configuration.Sdk.Cmdlets
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Management.Automation;
    using System.Text.RegularExpressions;
    using Obrotro.Configuration.Sdk.Utility;

    /// <summary>
    /// The common get cmdlet base.
    /// </summary>
    public abstract class CommonGetCmdletBase : WcfCmdletBase
    {
        /// <summary>
        /// Gets or sets the return total record count.
        /// </summary>
        [Parameter]
        public SwitchParameter ReturnTotalRecordCount { get; set; }

        /// <summary>
        /// Gets or sets the max record count.
        /// </summary>
        [ValidateRange(0, int.MaxValue)]
        [Parameter]
        public int MaxRecordCount { get; set; }

        /// <summary>
        /// Gets or sets the skip.
        /// </summary>
        [ValidateRange(0, int.MaxValue)]
        [Parameter]
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        [ValidateNotNullOrEmpty]
        [Parameter]
        [FilterParameter]
        public string SortBy { get; set; }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        [ValidateNotNullOrEmpty]
        [Parameter]
        [FilterParameter]
        public string Filter { get; set; }

        /// <summary>
        /// The build and list.
        /// </summary>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        protected static string BuildAndList(string parameter, string[] values)
        {
            // A null array yields an empty string. For example, parameter "Name" with values a and
            // b gives "Name -eq a -and Name -eq b".
            var clauses = (values ?? new string[0]).Select(x => string.Format(CultureInfo.InvariantCulture, @"{0} -eq {1}", parameter, x)).ToArray();
            return string.Join(@" -and ", clauses);
        }

        /// <summary>
        /// The common get.
        /// </summary>
        /// <param name="totalAvailableResultCount">
        /// The total available result count.
        /// </param>
        /// <param name="records">
        /// The records.
        /// </param>
        /// <param name="operationName">
        /// The operation name.
        /// </param>
        /// <param name="arguments">
        /// The arguments.
        /// </param>
        /// <param name="variables">
        /// The variables.
        /// </param>
        /// <param name="propertyList">
        /// The property List.
        /// </param>
        /// <param name="skip">
        /// The skip.
        /// </param>
        /// <param name="maximumResultCount">
        /// The maximum result count.
        /// </param>
        /// <param name="returnTotalAvailableResultCount">
        /// The return total available result count.
        /// </param>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected virtual ReturnRecord CommonGet(
            out int totalAvailableResultCount,
            out object[] records,
            string operationName,
            Dictionary<string, object> arguments,
            Dictionary<string, object> variables,
            string[] propertyList,
            int skip,
            int maximumResultCount,
            bool returnTotalAvailableResultCount)
        {
            // This is overridable so derived cmdlets or tests can replace the server query.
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

        /// <summary>
        /// Subsets of properties.
        /// </summary>
        /// <returns>
        /// The subset of properties.
        /// </returns>
        protected virtual string[] SubsetOfProperties()
        {
            // Null means all properties are returned.
            return null;
        }

        /// <summary>
        /// Remote Operation Name.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        protected virtual string RemoteOperationName()
        {
            // By default the operation name is taken from the cmdlet through FilteringHelper.
            return FilteringHelper.RemoteOperationName(this);
        }

        /// <summary>
        /// Status When No Records Are Returned.
        /// </summary>
        /// <param name="status">
        /// The status.
        /// </param>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        protected virtual ReturnRecord StatusWhenNoRecordsAreReturned(ReturnRecord status)
        {
            // Derived classes can turn an empty result into a different status; by default it is
            // passed through unchanged.
            return status;
        }

        /// <summary>
        /// Processing of common properties and subsetting.
        /// </summary>
        /// <returns>
        /// The <see cref="ReturnRecord"/>.
        /// </returns>
        /// <exception cref="Exception">
        /// </exception>
        protected override ReturnRecord Process()
        {
            int totalAvailable;
            object[] results;

            // Pull out common parameters
            int maxRecords = FilteringHelper.GetParameter(this, "MaxRecordCount", 250);
            // MaxRecordCount falls back to 250 when not supplied, and Skip falls back to 0.
            int skip = FilteringHelper.GetParameter(this, "Skip", 0);
            bool returnTotalRecordCount = FilteringHelper.GetSwitchParameter(this, "ReturnTotalRecordCount");

            // Get filter arguments (not including FilterVariables)
            var filterArguments = FilteringHelper.GetParameters(this);

            // Handle filter in "rare case" that someone's passed it in literally
            if (!string.IsNullOrEmpty(this.Filter))
            {
                // An explicit Filter overrides any entry with the same key that was built from the
                // filter parameters.
                filterArguments["Filter"] = this.Filter;
            }
            
            // We have to hope that MyInvocation has been properly populated by PowerShell, else our captures aren't valid
            var filterVariablePairs = FilteringHelper.GetFilterVariables(this);

            // Get our subset properties if there are any
            var subsetOfProperties = this.SubsetOfProperties();

            // If we just got one property with commas, we're going to assume it was done right-first-time (rare for a PowerShell Cmdlet)
            if (subsetOfProperties != null && subsetOfProperties.Length == 1 && subsetOfProperties[0].Contains(","))
            {
                // For example, a single value "Name,Uid" becomes the two properties Name and Uid.
                subsetOfProperties = subsetOfProperties[0].Split(',');
            }

            var result = this.CommonGet(
                                                                        out totalAvailable,
                                                                        out results,
                                                                        this.RemoteOperationName(),
                                                                        filterArguments,
                                                                        filterVariablePairs,
                                                                        subsetOfProperties,
                                                                        skip,
                                                                        maxRecords,
                                                                        returnTotalRecordCount);

            // Convert nothing to unknown object (for tables)
            if ((result.IsSuccess && (results == null || results.Length == 0)) || result.Matches(ReturnCode.UnknownObject))
            {
                // An empty success and an UnknownObject status both go through the same hook, so
                // an override can treat no rows as not found.
                result = this.StatusWhenNoRecordsAreReturned(result);
            }

            if (result.IsSuccess || result.Matches(ReturnCode.PartialData))
            {
                // PartialData still writes whatever records came back.
                FilteringHelper.SubsetProperties(results, subsetOfProperties);
                // Records are enumerated so each appears as its own pipeline object.
                this.WriteObject(results, true);
                if (returnTotalRecordCount)
                {
                    // The total count is reported as a non-terminating error record carrying
                    // returned and available counts, so it does not mix with the data objects.
                    this.WriteError(
                        new PartialDataErrorRecord(
                            results == null ? 0 : results.Length,
                            totalAvailable,
                            StringTable.GetStringForCode(ReturnCode.PartialDataDetail)));
                }

                // The truncation warning is shown only when the 250 default applied; an explicit
                // MaxRecordCount means the user chose the limit.
                if (result.Matches(ReturnCode.PartialData) && !this.MyInvocation.BoundParameters.ContainsKey("MaxRecordCount"))
                {
                    this.WriteWarning(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            StringTable.GetStringForCode(ReturnCode.PartialDataReturned),
                            results.Length));
                }
            }
            else if (result.Matches(ReturnCode.UnknownObject))
            {
                // Done outside the server call section because the server to client call needs to tolerate unknown object as a status result.
                this.WriteError(
                    SdkErrorRecord.CreateErrorRecord(
                        new ItemNotFoundException("Object does not exist"), 
                        ReturnCode.UnknownObject,
                        ErrorCategory.ObjectNotFound));
            }

            // Both statuses were already reported above, so Success is returned to keep the base
            // class from raising a terminating error.
            if (result.Matches(ReturnCode.PartialData) || result.Matches(ReturnCode.UnknownObject))
            {
                // With partial data we want to return OK to prevent the result from looking like a failure
                // Done outside the server call section because the server to client call needs to tolerate partial data as a status result.
                result = ReturnRecord.CreateRecord(ReturnCode.Success);
            }

            return result;
        }

        /// <summary>
        /// Adds the complete filter string to the existing Filter string.
        /// </summary>
        /// <remarks>
        /// Typically a cmdlet will want to use this as a convenience for filtering inside
        /// of the GetChildren and GetItem methods, which do not support any filter enumerations,
        /// because a filter would have to have been specified using an FCL string.
        /// </remarks>
        /// <param name="filterQuery">A legal FCL filter snippet</param>
        protected void AddToFilter(string filterQuery)
        {
            // Empty input leaves Filter unchanged.
            if (string.IsNullOrEmpty(filterQuery))
            {
                return;
            }

            if (this.Filter == null)
            {
                this.Filter = string.Empty;
            }

            string preExistingFilter = this.Filter.Trim();

            // Match anything between { and }
            var re = new Regex(@"^{(.+)}$");

            // If a match is found, then there was at least one filter parameter
            var match = re.Match(preExistingFilter);
            // An existing filter of the form {...} is combined with AND; for example "{ A }" plus
            // "B" gives "{ B -and (A) }".
            if (match.Success && match.Groups.Count == 2)
            {
                // Now we know we have a real filter, so "AND" the two together.
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, match.Groups[1].Value.Trim());
                return;
            }

            // A filter given without braces is "AND"ed in the same way.
            if (preExistingFilter.Length > 0)
            {
                this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} -and ({1}) }}", filterQuery, preExistingFilter);
                return;
            }

            // No filter yet, so create a new FCL string.
            this.Filter = string.Format(CultureInfo.InvariantCulture, "{{ {0} }}", filterQuery);
        }
    }
}
