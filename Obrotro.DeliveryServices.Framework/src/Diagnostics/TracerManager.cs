/*
 * Caches one Tracer per exact, case-sensitive name, so every caller asking for that name shares
 * one TraceSource.
 */
using System;
using System.Collections.Concurrent;

namespace Obrotro.DeliveryServices.Diagnostics
{
    /// <summary>
    /// Hands out one shared Tracer per name.
    /// </summary>
    public static class TracerManager
    {
        public const string OBROTRO_PREFIX = "Obrotro.DeliveryServices.";

        private static readonly ConcurrentDictionary<string, Tracer> Tracers = new ConcurrentDictionary<string, Tracer>(StringComparer.Ordinal);

        public static Tracer GetTracer(string name)
        {
            // If two threads race, GetOrAdd may build an extra Tracer, but only one is ever stored
            // and returned.
            return Tracers.GetOrAdd(name, n => new Tracer(n));
        }
    }
}
