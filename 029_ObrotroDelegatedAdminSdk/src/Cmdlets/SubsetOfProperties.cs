/*
 * Holds one object unchanged, and SubsetProperties uses it as the base object of each trimmed
 * PSObject.
 */
using System.Management.Automation.Host;

namespace Obrotro.DelegatedAdmin.Sdk.Cmdlets
{
    public class SubsetOfProperties
    {
        private readonly object underlyingObject;

        public SubsetOfProperties(object value)
        {
            this.underlyingObject = value;
        }

        public object UnderlyingObject()
        {
            return this.underlyingObject;
        }
    }
}
