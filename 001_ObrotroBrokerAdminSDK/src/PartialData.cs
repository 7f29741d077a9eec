using System;
using System.Globalization;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class PartialDataException : System.Exception
    {
        public int ResultCount { get; private set; }
        public int? TotalAvailableResultCount { get; private set; }

        public PartialDataException(int resultCount, int? totalAvailableResultCount)
            : base(totalAvailableResultCount.HasValue ? string.Format(CultureInfo.CurrentCulture, ErrorMessages.PartialDataKnownMaxExceptionMessage, resultCount, totalAvailableResultCount.Value) : string.Format(CultureInfo.CurrentCulture, ErrorMessages.PartialDataUnknownMaxExceptionMessage, resultCount))
        {
            ResultCount = resultCount;
            TotalAvailableResultCount = totalAvailableResultCount;
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public class PartialDataErrorRecord : ErrorRecord
    {
        public int ResultCount { get; private set; }
        public int? TotalAvailableResultCount { get; private set; }

        public PartialDataErrorRecord(int resultCount, int? totalAvailableResultCount)
             : base(new PartialDataException(resultCount, totalAvailableResultCount), "Obrotro.XDPowerShell.Broker." + SdkErrorId.PartialData.ToString(), ErrorCategory.OperationStopped, null)
        {
            ResultCount = resultCount;
            TotalAvailableResultCount = totalAvailableResultCount;
        }
    }
}
