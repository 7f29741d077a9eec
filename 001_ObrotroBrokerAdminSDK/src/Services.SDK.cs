/*
 * Declares a delegate returning a ReturnRecord, yielding records and a total count through out
 * parameters, taking skip and maximum-count inputs among others.
 */
namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;

    public delegate ReturnRecord GetEntryPoint(out int totalAvailableResultCount,
            out object[] records,
            Version snapinVersion,
            string name,
            Dictionary<string, object> arguments,
            Dictionary<string, object> variables,
            string[] propertyList,
            int skip,
            int maximumResultCount,
            bool returnTotalAvailableResultCount);
}
