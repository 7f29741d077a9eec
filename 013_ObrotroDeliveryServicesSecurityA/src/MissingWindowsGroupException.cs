/*
 * Defines a serializable exception for a missing Windows group. The group name is kept in the
 * inherited Data dictionary rather than in a field, so it travels with the base Exception state.
 * The three-argument constructor chains to the message-and-inner constructor first, then writes
 * the name through MissingGroup.
 */
using System;
using System.Runtime.Serialization;

namespace Obrotro.DeliveryServices.Security.Authorization.Exceptions
{
    [Serializable]
    public class MissingWindowsGroupException : Exception
    {
        public MissingWindowsGroupException(string message, string missingGroup, Exception innerException)
            : this(message, innerException)
        {
            MissingGroup = missingGroup;
        }

        protected MissingWindowsGroupException(SerializationInfo info, StreamingContext context)
            : base(info, context) {}
        
        public MissingWindowsGroupException() {}
        
        public MissingWindowsGroupException(string message)
            : base(message) {}
        
        public MissingWindowsGroupException(string message, Exception innerException)
            : base(message, innerException) {}

        /// <summary>
        /// This is the Data key that holds the group name. Changing it means names already stored
        /// under the old key are no longer found.
        /// </summary>
        private const string MissingGroupNameKey = "group";

        public string MissingGroup
        {
            get
            {
                // The as-cast yields null when no name was set or the entry is not a string.
                return Data[MissingGroupNameKey] as string;
            }
            set 
            {
                Data[MissingGroupNameKey] = value;
            }
        }
    }
}
