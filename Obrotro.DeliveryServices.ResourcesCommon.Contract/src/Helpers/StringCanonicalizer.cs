namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers
{
    /// <summary>
    /// Gives the one shared instance of a string's text (the runtime's intern pool), so that the texts that repeat
    /// across the resources a session keeps (URL paths, positions, property names) are held once.
    /// </summary>
    public static class StringCanonicalizer
    {
        public static string Canonicalize(string text)
        {
            return text == null ? null : string.Intern(text);
        }
    }
}
