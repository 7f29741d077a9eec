/*
 * Carries an operation's status as a string that is matched against SdkErrorId names, while
 * ErrorData and ReturnType ride along as details. Equality, hashing and ToString all rest on
 * ReturnValue alone, so two records with different ErrorData still compare equal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// The status the broker admin service returns from each operation: ReturnValue is the name of an
    /// <see cref="SdkErrorId"/>, ErrorData carries the details. Two records are equal when their values are.
    /// </summary>
    [DataContract(Name = "ReturnRecord", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [Serializable]
    public class ReturnRecord
    {
        /// <summary>
        /// Each read builds a new record, so a caller may change one without touching others;
        /// compare these with == rather than by reference.
        /// </summary>
        public static ReturnRecord Success { get { return new ReturnRecord { ReturnValue = SdkErrorId.Success.ToString() }; } }

        public static ReturnRecord UnknownError { get { return new ReturnRecord { ReturnValue = SdkErrorId.UnknownError.ToString() }; } }

        public static ReturnRecord UnknownObject { get { return new ReturnRecord { ReturnValue = SdkErrorId.UnknownObject.ToString() }; } }

        [DataMember]
        public Dictionary<string, string> ErrorData { get; set; }

        [DataMember]
        public string ReturnType { get; set; }

        [DataMember]
        public string ReturnValue { get; set; }

        public bool IsSuccess { get { return this.Is(SdkErrorId.Success); } }

        public bool IsPartialData { get { return this.Is(SdkErrorId.PartialData); } }

        public bool IsUnknownObject { get { return this.Is(SdkErrorId.UnknownObject); } }

        public bool IsSessionBeingRecorded { get { return this.Is(SdkErrorId.SessionBeingRecorded); } }

        public bool IsSessionNotRecorded { get { return this.Is(SdkErrorId.SessionNotRecorded); } }

        /// <summary>
        /// Ordinal, case-sensitive match with the enum name, so a null or differently cased
        /// ReturnValue matches no id.
        /// </summary>
        private bool Is(SdkErrorId id)
        {
            return this.ReturnValue == id.ToString();
        }

        public static bool operator ==(ReturnRecord a, ReturnRecord b)
        {
            // Both null gives true, one null gives false; otherwise only ReturnValue counts, and
            // two records with null ReturnValue are equal.
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && !ReferenceEquals(b, null) && a.ReturnValue == b.ReturnValue);
        }

        public static bool operator !=(ReturnRecord a, ReturnRecord b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // An object of another type casts to null, and since this is not null the result is
            // false.
            return this == obj as ReturnRecord;
        }

        public override int GetHashCode()
        {
            // Null hashes like the empty string; records equal under == share a ReturnValue and so
            // a hash.
            return (this.ReturnValue ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            // Returns null when ReturnValue was never set.
            return this.ReturnValue;
        }
    }
}
