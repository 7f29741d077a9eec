using System;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Abstraction to System.Security.Principal.IdentityReference.
    /// </summary>
    public interface IIdentityReference
    {
        /// <summary>
        /// the string value of an identity.
        /// </summary>
        string Value { get; }

        /// <summary>
        /// Attempts to convert this instance to the specified type.
        /// </summary>
        /// <returns>
        /// The converted instance.
        /// </returns>
        /// <param name="targetType">The target type. Only TargetTypes returned by IsValidTargetType can be used as this parameter.</param>
        /// <exception cref="T:System.ArgumentException">If the target type is not supported.</exception>
        IIdentityReference Translate(Type targetType);

        /// <summary>
        /// Returns true if the specified type can be used to translate this instance to.
        /// </summary>
        /// <returns>
        /// Returns true if the specified type can be used to translate this instance to; false otherwise.
        /// </returns>
        /// <param name="targetType">The target type being checked.</param>
        /// <exception cref="T:System.ArgumentNullException">If the <paramref name="targetType"/> parameter is null.</exception>
        bool IsValidTargetType(Type targetType);
    }
}
