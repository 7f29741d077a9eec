using System.Collections.Generic;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects
{
    /// <summary>
    /// A change of the user's subscription to a resource (application/vnd.obrotro.subscriptionupdate+xml): subscribe,
    /// unsubscribe, or update its properties, merged into the ones it has or replacing them.
    /// </summary>
    public class SubscriptionUpdateDto
    {
        public SubscriptionUpdateTypeDto UpdateType { get; set; }

        public DataUpdateModeDto UpdateDataMode { get; set; }

        public List<SubscriptionPropertyDto> Properties { get; set; }
    }

    public enum SubscriptionUpdateTypeDto
    {
        Subscribe,
        Unsubscribe,
        Update
    }

    public enum DataUpdateModeDto
    {
        Merge,
        Replace
    }

    /// <summary>A property of the user's subscription; in an update, one without values is removed.</summary>
    public class SubscriptionPropertyDto
    {
        public string PropertyKey { get; set; }

        public List<string> Values { get; set; }
    }

    /// <summary>The properties of the user's subscription to a resource.</summary>
    public class SubscriptionPropertiesDto
    {
        public List<SubscriptionPropertyDto> Properties { get; set; } = new List<SubscriptionPropertyDto>();
    }

    /// <summary>The answer of a subscription change (application/vnd.obrotro.subscriptionresult+xml).</summary>
    public class SubscriptionResultDto
    {
        public SubscriptionResultStatusDto Status { get; set; }
    }

    public enum SubscriptionResultStatusDto
    {
        Success,
        Failure
    }

    /// <summary>The user's subscription to a resource; the mandatory ones cannot be taken back.</summary>
    public enum SubscriptionStatusDto
    {
        Unsubscribed,
        Subscribed,
        AutoSubscribed,
        MandatorySubscribed,
        MandatoryAutoSubscribed
    }

    /// <summary>Whether the store lets its users subscribe to resources.</summary>
    public enum SubscriptionsStatusDto
    {
        Enabled,
        Disabled
    }
}
