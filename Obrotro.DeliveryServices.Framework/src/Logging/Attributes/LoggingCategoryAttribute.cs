using System;

namespace Obrotro.DeliveryServices.Logging.Attributes
{
    /// <summary>
    /// Names the event-log category that a constant holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class LoggingCategoryAttribute : Attribute
    {
        public LoggingCategoryAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
