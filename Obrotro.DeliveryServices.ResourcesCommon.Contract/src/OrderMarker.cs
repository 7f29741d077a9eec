using System;
using System.Globalization;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract
{
    /// <summary>
    /// A resource's place in the user's own order (the subscription property "dazzle:position"): a number written
    /// invariantly. Zero is before every placed resource; Next is the place after this one.
    /// </summary>
    public class OrderMarker : IComparable<OrderMarker>
    {
        public static readonly OrderMarker Zero = new OrderMarker(0m);

        private readonly decimal value;

        public OrderMarker(string marker)
            : this(decimal.Parse(marker, NumberStyles.Number, CultureInfo.InvariantCulture))
        {
        }

        private OrderMarker(decimal value)
        {
            this.value = value;
        }

        public OrderMarker Next
        {
            get { return new OrderMarker(decimal.Floor(this.value) + 1); }
        }

        public int CompareTo(OrderMarker other)
        {
            return this.value.CompareTo(other.value);
        }

        public override string ToString()
        {
            return this.value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
