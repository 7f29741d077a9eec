namespace Obrotro.Host.Sdk.V1
{
    using System;
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ReturnRecord
    {
        [DataMemberAttribute()]
        public string[] FormatItems { get; set; }

        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> OtherData { get; set; }

        [DataMemberAttribute()]
        public string ReturnType { get; set; }

        [DataMemberAttribute()]
        public string ReturnValue { get; set; }

        public static Obrotro.Host.Sdk.ReturnRecord ConvertToV2(ReturnRecord returnRecord)
        {
            return new Obrotro.Host.Sdk.ReturnRecord
            {
                ReturnType = returnRecord.ReturnType.Replace("Obrotro.XDInterServiceTypes.", "Obrotro.Fma.Sdk.ServiceCore."),
                ReturnValue = returnRecord.ReturnValue,
                FormatItems = returnRecord.FormatItems,
                OtherData = returnRecord.OtherData
            };
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Host.Sdk.V1.ISdkHostingUnitServiceV1")]
    public interface ISdkHostingUnitServiceV1
    {
        /// <summary>
        /// The ConfigureDBConnection operation is used to set the database connection string the service uses to talk to the database.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonWcf/ConfigureDBConnection", ReplyAction="http://tempuri.org/ICommonWcf/ConfigureDBConnectionResponse")]
        ReturnRecord ConfigureDBConnection(out ServiceStatus status, string databaseConnectionDetails);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SdkHostingUnitServiceV1Client : ISdkHostingUnitServiceV1
    {
        private Utility.AdminConnection<ISdkHostingUnitServiceV1> conn;

        public SdkHostingUnitServiceV1Client(string adminAddress, Utility.SdkBinding? adminBinding)
        {
            conn = Utility.AdminConnection<ISdkHostingUnitServiceV1>.GetAdminConnection(adminAddress, @"Obrotro/HostService", adminBinding);
        }

        private TResult CallAndRetry<TResult>(Func<TResult> operation)
        {
            try
            {
                return conn.CallAndRetry(operation);
            }
            catch
            {
                conn = Utility.AdminConnection<ISdkHostingUnitServiceV1>.RefreshWcf(conn);
                return operation();
            }
        }

        public ReturnRecord ConfigureDBConnection(out ServiceStatus status, string databaseConnectionDetails)
        {
            ServiceStatus statusTemp = ServiceStatus.Stopped;
            ReturnRecord result = this.CallAndRetry(delegate { return conn.Proxy.ConfigureDBConnection(out statusTemp, databaseConnectionDetails); });
            status = statusTemp;
            return result;
        }
    }
}
