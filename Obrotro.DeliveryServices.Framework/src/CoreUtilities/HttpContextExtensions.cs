using System;
using System.Web;

namespace Obrotro.DeliveryServices.CoreUtilities
{
    /// <summary>
    /// The transaction id ties the traces of one request together. A caller may pass its own in the
    /// X-Obrotro-TransactionId request header; otherwise a new one is made. Either way it is GUID text.
    /// </summary>
    public static class HttpContextExtensions
    {
        public const string TransactionIdHeader = "X-Obrotro-TransactionId";

        private const string TransactionIdItemKey = "Obrotro.DeliveryServices.TransactionId";

        public static string GetOrInitializeTransactionId(this HttpContextBase httpContext)
        {
            var transactionId = httpContext.Items[TransactionIdItemKey] as string;
            if (transactionId == null)
            {
                Guid id;
                string requested = httpContext.Request.Headers[TransactionIdHeader];
                transactionId = (requested != null && Guid.TryParse(requested, out id) ? id : Guid.NewGuid()).ToString();
                httpContext.Items[TransactionIdItemKey] = transactionId;
            }

            return transactionId;
        }
    }
}
