using System.Collections.Generic;

namespace Obrotro.DeliveryServices.CoreUtilities
{
    /// <summary>
    /// A read-only view of a dictionary (the feature-state snapshot is handed out as one).
    /// </summary>
    public class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>
    {
        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
        {
        }
    }
}
