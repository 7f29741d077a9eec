/*
 * Wraps an object so that a PSObject built over it does not keep that object's own type.
 */
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Host.Sdk.Cmdlets
{
    public class SubsetOfProperties
    {
        private readonly  object underlyingObject;

        public SubsetOfProperties(object value)
        {   
            underlyingObject = value;
        }

        public object UnderlyingObject()
        {
            return underlyingObject;
        }
    }
}
