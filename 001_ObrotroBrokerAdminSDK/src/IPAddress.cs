/*
 * An empty public class with no members, fields or behaviour.
 */
namespace Obrotro.Broker.Admin.SDK
{
    public class IPAddress
    {
    }
}
