using System.Web.Mvc;
using Obrotro.DeliveryServices.ServiceLocator;
using Obrotro.StoreFrontConfiguration.Interfaces;

namespace Obrotro.Web.StoreProxy.Controllers
{
    /// <summary>
    /// Base of the web site's controllers: whether the store is a hosted (cloud) tenant's, whose ICloudCustomer the
    /// deployment then registers.
    /// </summary>
    public abstract class BaseRfwController : Controller
    {
        protected bool IsCloud
        {
            get { return this.CloudCustomerData != null; }
        }

        protected ICloudCustomer CloudCustomerData
        {
            get { return ServiceLocation.GetInstanceOrDefault<ICloudCustomer>(); }
        }
    }
}
