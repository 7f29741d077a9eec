using System;
using System.Linq;

namespace com.obrotro.wing.core
{
    /// <summary>
    /// Cache type enumeration 
    /// </summary>
    public sealed class CacheType
    {
        private readonly String name;

        /// <summary>
        /// Operation cache
        /// </summary>
        public readonly static CacheType OPERATION = new CacheType("Operation");
        /// <summary>
        /// Screen cache
        /// </summary>
        public readonly static CacheType SCREEN = new CacheType("Screen");
        /// <summary>
        /// Session cache
        /// </summary>
        public readonly static CacheType SESSION = new CacheType("Session");

        private CacheType(String name)
        {
            this.name = name;
        }

        /// <summary>
        /// toString method
        /// </summary>
        /// <returns>name of the cache type</returns>
        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Must stay below the three instances: static initializers run in textual order, so moving
        /// it higher would fill the array with nulls.
        /// </summary>
        private static readonly CacheType[] AllValues = { OPERATION, SCREEN, SESSION };

        /// <summary>
        /// Get the value from string
        /// </summary>
        /// <returns>Value or null</returns>
        public static CacheType fromString(String str)
        {
            // Matching is exact and case-sensitive, so "operation" finds nothing; a null or
            // unknown string returns null.
            return AllValues.FirstOrDefault(value => value.name.Equals(str));
        }
    }
}
