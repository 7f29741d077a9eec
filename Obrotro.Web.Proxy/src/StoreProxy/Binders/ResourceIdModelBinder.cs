using System;
using System.Web.Mvc;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers;

namespace Obrotro.Web.StoreProxy.Binders
{
    /// <summary>
    /// Binds a resource's or session's id from its sanitised form in the URL to the raw id the session's caches are
    /// keyed by; a launch URL's ".ica" suffix is dropped first.
    /// </summary>
    public class ResourceIdModelBinder : IModelBinder
    {
        private const string LaunchFileSuffix = ".ica";

        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            ValueProviderResult value = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            string id = value == null ? null : value.AttemptedValue;
            if (id != null && id.EndsWith(LaunchFileSuffix, StringComparison.OrdinalIgnoreCase))
            {
                id = id.Substring(0, id.Length - LaunchFileSuffix.Length);
            }

            return IdSanitiser.GetRawId(id);
        }
    }
}
