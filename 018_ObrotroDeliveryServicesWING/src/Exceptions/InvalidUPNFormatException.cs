/*
 * Subclass of InvalidCredentialsFormatException with no message, caught by that base type.
 */
namespace Obrotro.DeliveryServices.WING.Exceptions
{
    public class InvalidUPNFormatException : InvalidCredentialsFormatException
    {
        public InvalidUPNFormatException()
            : base()
        {
        }
    }
}
