namespace Obrotro.DeliveryServices.Security.Claims.Specializations.CredentialWallet
{
    using System;

    /// <summary>The credential wallet is missing, or what it returned could not be read.</summary>
    [Serializable]
    public class CredentialWalletException : Exception
    {
        public CredentialWalletException(string message) : base(message) { }

        public CredentialWalletException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The credential wallet holds no entry for the reference (or it expired).</summary>
    [Serializable]
    public class PasswordNotFoundException : CredentialWalletException
    {
        public PasswordNotFoundException(string message, Exception inner) : base(message, inner) { }
    }
}
