using System;
using System.Management.Automation;
using System.Globalization;

namespace Obrotro.Broker.Admin.SDK
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class AdminConnectionException : Exception
    {
        public SdkErrorId ErrorId { get; private set; }
        public ErrorCategory ErrorCategory { get; private set; }

        public AdminConnectionException(SdkErrorId errorId, ErrorCategory errorCategory, string format, params object[] args)
            : base(string.Format(CultureInfo.InvariantCulture, format, args))
        {
            ErrorId = errorId;
            ErrorCategory = errorCategory;
        }
    }
}
