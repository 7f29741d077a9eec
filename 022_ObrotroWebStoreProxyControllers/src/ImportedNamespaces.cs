// A namespace that files of this part import but take no type from: it is declared here, empty,
// so that those using directives resolve.
namespace Obrotro.DeliveryServices.DazzleResources.Contract { }
