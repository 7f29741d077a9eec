// Namespaces that files of this part import but take no type from: they are declared here, empty,
// so that those using directives resolve.
namespace Obrotro.DeliveryServices.PerformanceCounters { }
namespace Obrotro.DeliveryServices.Security.ObrotroAuth.Utilities { }
namespace Obrotro.DeliveryServices.Security.Tokens.Enum { }
namespace Obrotro.DeliveryServicesClients.Authentication.Faults { }
namespace Obrotro.DeliveryServicesClients.Authentication.IntegratedWindows { }
namespace Obrotro.DeliveryServicesClients.TokenValidation.Exceptions { }
namespace Obrotro.DeliveryServicesClients.TokenValidation.Models { }
namespace Obrotro.Web.DeliveryServicesProxy.Config.Web { }
namespace Obrotro.Web.DeliveryServicesProxy.Utilities { }
