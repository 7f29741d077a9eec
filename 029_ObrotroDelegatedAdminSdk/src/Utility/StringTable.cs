namespace Obrotro.DelegatedAdmin.Sdk.Utility
{
    using System;
    using System.Resources;
    using System.Text;

    using Obrotro.DelegatedAdmin.Sdk.Resources;

    /// <summary>
    /// Helper class used to retrieve localized strings used for return codes
    /// and status information.
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// This is created on first read of ReturnCodes. There is no lock, so concurrent first
        /// reads may each build a manager, and the last one assigned is kept.
        /// </summary>
        private static ResourceManager returnCodes = null;


        /// <summary>
        /// Status Codes.
        /// </summary>
        public static ResourceManager StatusCodes
        {
            get
            {
                return Obrotro.DelegatedAdmin.Sdk.Resources.Resources.ResourceManager;
            }
        }

        /// <summary>
        /// Return Codes
        /// </summary>
        public static ResourceManager ReturnCodes
        {
            get
            {
                if (object.ReferenceEquals(returnCodes, null))
                {
                    // The ReturnCode resource is loaded from the assembly holding the Resources
                    // class. If it is not embedded there, GetString throws
                    // MissingManifestResourceException.
                    ResourceManager temp = new ResourceManager("Obrotro.DelegatedAdmin.Sdk._Generated_.Core.g.Resources.ReturnCode", typeof(Obrotro.DelegatedAdmin.Sdk.Resources.Resources).Assembly);
                    returnCodes = temp;
                }
                return returnCodes;
            }
        }

        /// <summary>
        /// Retrieves the localized string for the specified error code and type.
        /// </summary>
        /// <param name="code">Value of the enumeration that specifies the value to return.
        /// The allowed values are .Success, .PartialDataReturned, and .PartialData.</param>
        /// <returns>The localized string for the specified enumeration.</returns>
        public static string ReturnCodeTable(string code)
        {
            string tableName;
            // Suffix checks run in this order and return table names. Any other code is used as a
            // resource key, so "Success" yields its localized text. An unknown key yields null.
            if (code.EndsWith(".ReturnCode", StringComparison.Ordinal))
            {
                tableName = "Obrotro.XDPowerShell.Status";
            }
            else if (code.EndsWith("DelegatedAdminStatus", StringComparison.Ordinal))
            {
                tableName = "Obrotro.XDPowerShell.DelegatedAdminStatus";
            }
            else
            {
                tableName = ReturnCodes.GetString(code, Obrotro.DelegatedAdmin.Sdk.Resources.Resources.Culture);
            }
            return tableName;
        }

        /// <summary>
        /// Retrieves the localized string for the specified code and error type.
        /// </summary>
        /// <param name="code">The string containing the value to return.</param>
        /// <param name="type">The string representing the type of the enumeration containing the value.</param>
        /// <returns>The localized string for the specified enumeration.</returns>
        public static string StatusCodeTable(string code, string type)
        {
            string localizedMessage;
            // Types that don't end in DelegatedAdminStatus yield an empty string, not null.
            if (type.EndsWith("DelegatedAdminStatus", StringComparison.Ordinal))
            {
                localizedMessage = Obrotro.DelegatedAdmin.Sdk.Resources.Resources.ResourceManager.GetString(code, Obrotro.DelegatedAdmin.Sdk.Resources.Resources.Culture);
            }
            else
            {
                localizedMessage = string.Empty;
            }
            return localizedMessage;
        }

        /// <summary>
        /// Returns the message for the code
        /// </summary>
        public static string GetStringForCode(ReturnCode code)
        {
            // The enum member name is the resource key, so ReturnCode.Success looks up "Success".
            return ReturnCodes.GetString(code.ToString(), Obrotro.DelegatedAdmin.Sdk.Resources.Resources.Culture);
        }

    }
}
