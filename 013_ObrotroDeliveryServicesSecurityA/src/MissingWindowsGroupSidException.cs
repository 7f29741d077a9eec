/*
 * Defines a missing-group-SID exception that stores the SID string in the inherited Data
 * dictionary under its own key. The value is part of the base Exception state, so the protected
 * serialization constructor adds nothing of its own. Two constructors set the SID after chaining,
 * one with an inner exception and one without.
 */
using System;
using System.Runtime.Serialization;

namespace Obrotro.DeliveryServices.Security.Authorization.Exceptions
{
    [Serializable]
    public class MissingWindowsGroupSidException : Exception
    {
        public MissingWindowsGroupSidException(string message, string missingGroupSid, Exception innerException)
            : this(message, innerException)
        {
            MissingGroupSid = missingGroupSid;
        }

        public MissingWindowsGroupSidException(string message, string missingGroupSid)
            : this(message)
        {
            MissingGroupSid = missingGroupSid;
        }

        protected MissingWindowsGroupSidException(SerializationInfo info, StreamingContext context)
            : base(info, context) {}

        public MissingWindowsGroupSidException() {}

        public MissingWindowsGroupSidException(string message)
            : base(message) {}

        public MissingWindowsGroupSidException(string message, Exception innerException)
            : base(message, innerException) {}

        private const string MissingGroupSidKey = "groupSid";

        public string MissingGroupSid
        {
            get
            {
                // This returns null when no SID was set or the entry is not a string.
                return Data[MissingGroupSidKey] as string;
            }
            set 
            {
                Data[MissingGroupSidKey] = value;
            }
        }
    }
}
