/*
 * Subclass of InvalidCredentialsFormatException with no message, so one catch of the base type
 * also gets it.
 */
namespace Obrotro.DeliveryServices.WING.Exceptions
{
    public class UPNCredentialsDisallowedException : InvalidCredentialsFormatException
    {
        public UPNCredentialsDisallowedException()
            : base()
        {
        }
    }
}
