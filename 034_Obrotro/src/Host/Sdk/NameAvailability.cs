/*
 * Result pairing a connection name with whether it is available.
 */
namespace Obrotro.Host.Sdk
{
    public class NameAvailability
    {
        public string Name { get; set; }
        public bool Available { get; set; }
    }
}
