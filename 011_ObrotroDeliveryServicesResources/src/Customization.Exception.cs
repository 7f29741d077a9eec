/*
 * Exception whose message is given directly or built with string.Format from a template and
 * arguments.
 */
using System;

namespace Obrotro.DeliveryServices.ResourcesCommon.Customization
{
    public class ConversionException : Exception
    {
        public ConversionException(string message) : base(message)
        {

        }

        /// <summary>
        /// A placeholder index beyond the supplied args makes string.Format throw FormatException
        /// instead.
        /// </summary>
        public ConversionException(string message, params object[] args)
            : base(string.Format(message, args))
        {

        }
    }
}
