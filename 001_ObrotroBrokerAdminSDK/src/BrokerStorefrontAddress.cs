/*
 * Holds a name, URL, enabled flag and description, each settable only within this assembly.
 */
namespace Obrotro.Broker.Admin.SDK
{
    public class BrokerStorefrontAddress
    {
        public string Name { get; internal set; }
        public string Url { get; internal set; }
        public bool Enabled { get; internal set; }
        public string Description { get; internal set; }
    }
}
