using System.Collections.Generic;
using Obrotro.DeliveryServices.ConstantsAndEnums.ResourceManagement;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects
{
    /// <summary>The browser's parameters of a resources list (form field ResourceDetails).</summary>
    public class ResourcesRequestParamsDto
    {
        public List<ResourceDetails> ResourceDetails { get; set; }
    }
}
