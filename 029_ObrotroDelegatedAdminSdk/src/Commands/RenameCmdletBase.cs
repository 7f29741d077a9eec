/*
 * Shared rename flow for cmdlets whose derived classes assign ProxyCall. Process builds one object
 * reference from the active parameter set (a name, an id, or the piped InputObject) and sends it
 * with a single name change through MakeProxyCall. When PassThru is set and the call succeeds, it
 * writes the returned objects.
 */
using System.Management.Automation;

namespace Obrotro.DelegatedAdmin.Sdk.Commands
{
    public abstract class RenameCmdletBase<TObject> : BaseCmdletBase where TObject : class
    {
        #region Public Parameters

        [Parameter(Mandatory = false)]
        public SwitchParameter PassThru { get; set; }

        #endregion

        #region Protected Member

        protected virtual ReturnRecord MakeProxyCall(out TObject[] modifiedObjects, SdkObjectReference[] refs, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId)
        {
            return ProxyCall(out modifiedObjects, refs, values, notUsedJustPassNull, passThru, loggingId);
        }

        protected delegate ReturnRecord ProxySetMethod(out TObject[] modifiedObjects, SdkObjectReference[] refs, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId);
        protected ProxySetMethod ProxyCall { get; set; }

        protected override ReturnRecord Process()
        {
            // The position-1 property of the "ByName" set holds the current name, and its property
            // name also becomes the key of the change dictionary below. The position-2 property
            // holds the new name.
            var namePropertyInfo = FindPropertyByParameterSet("ByName", 1);
            var newNamePropertyInfo = FindPropertyByParameterSet("ByName", 2);
            // The new name is read by the position-2 property's name, so derived cmdlets must bind
            // that parameter in every parameter set.
            var newName = MyInvocation.BoundParameters[newNamePropertyInfo.Name];
            SdkObjectReference reference;
            if (ParameterSetName.Equals("ByName", System.StringComparison.OrdinalIgnoreCase))
            {
                var objName = MyInvocation.BoundParameters[namePropertyInfo.Name];
                reference = new SdkObjectReference
                {
                    Name = (string)objName
                };
            }
            else if (ParameterSetName.Equals("ById", System.StringComparison.OrdinalIgnoreCase))
            {
                var idPropertyInfo = FindPropertyByParameterSet("ById", 1);
                var objUID = MyInvocation.BoundParameters[idPropertyInfo.Name];

                reference = new SdkObjectReference
                {
                    UniqueId = objUID
                };
            }
            else
            {
                // Any set other than ByName and ById, including the default ByInputObject, takes
                // the InputObject parameter and turns it into a reference.
                var parameterName = "InputObject";
                var inputObject = MyInvocation.BoundParameters[parameterName];
                reference = CreateSdkObjectReference(inputObject);
            }

            TObject[] modified;
            // One reference and a one-entry change dictionary go out together, with null passed
            // for the unused fourth argument.
            var result = MakeProxyCall(out modified,
                new[] { reference },
                new System.Collections.Generic.Dictionary<string, object>
                        {
                            { namePropertyInfo.Name, newName }
                        },
                null,
                PassThru,
                LoggingId
                );
            // Output needs all three: a successful result, PassThru, and a non-null returned
            // array.
            if (result.IsSuccess && PassThru && (modified != null))
            {
                foreach (var obj in modified)
                {
                    WriteObject(obj);
                }
            }
            return result;
        }
        #endregion
    }
}
