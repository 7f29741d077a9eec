using System;
using System.Web.Mvc;
using System.Xml.Serialization;

namespace Obrotro.DeliveryServices.Mvc.ModelBinders
{
    /// <summary>
    /// Binds an action parameter from the XML document posted as the request body (XmlSerializer form of the
    /// parameter's type). An empty body gives an empty instance; a malformed one throws, so the action's exception
    /// handler answers it.
    /// </summary>
    public class XmlPostedDataModelBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var body = controllerContext.HttpContext.Request.InputStream;
            if (body.Length == 0)
            {
                return Activator.CreateInstance(bindingContext.ModelType);
            }

            body.Position = 0;
            return new XmlSerializer(bindingContext.ModelType).Deserialize(body);
        }
    }
}
