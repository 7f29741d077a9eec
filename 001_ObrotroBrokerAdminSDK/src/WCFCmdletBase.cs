using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Runtime.InteropServices;
using Obrotro.Xaxd.RateLimiting.Core;
using Obrotro.Xaxd.RateLimiting.Wcf;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Globalization;
using Microsoft.Win32;
using Obrotro.Fma.Sdk.InterServiceManager;
using Obrotro.Fma.Sdk.Utilities;
using Obrotro.Fma.Sdk.Utilities.Logging;
using Obrotro.Fma.Sdk.ServiceCommon.Settings;
using Obrotro.Xaxd.Wcf.Client.Models;
using Obrotro.Xaxd.Authentication.Profiles;
using Obrotro.Xaxd.Authentication.Interfaces;
using System.Collections.Concurrent;
using static Obrotro.Fma.Sdk.Utilities.StringInterpolation;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// Base for snapin cmdlet that connects to the broker service
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public abstract class WCFCmdletBase : PSCmdlet
    {
        private static readonly object CostAccumulatorAccessLock = new object();
        private static string clientIPHelper = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault((addr) => addr.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? string.Empty;

        /// <summary>
        /// Implemented by the subclasses. Does the equivalent of ProcessRecord but non-generated
        /// </summary>
        protected abstract void DoProcessRecord();

        /// <summary>
        /// Calls the proxy logic.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        protected abstract void CallProxyLogic(IBrokerAdminService proxy);

        /// <summary>
        /// Admin service address
        /// </summary>
        private string adminAddress;

        /// <summary>
        /// Set once the cmdlet has started its main processing methods
        /// </summary>
        private bool isInMainCmdletMethods;

        /// <summary>
        /// Connection to the administration service
        /// </summary>
        private AdminConnection adminConnection;

        /// <summary>
        /// Proxy to administration service
        /// </summary>
        private IBrokerAdminService Proxy
        {
            get
            {
                return this.adminConnection.Proxy;
            }
        }

        protected IFmaLog Log
        {
            get
            {
                return SnapIn.LogSource;
            }
            private set
            {
                Log = value;
            }
        }

        /// <summary>
        /// Name of admin server
        /// </summary>
        protected String AdminServerName
        {
            get
            {
                return this.adminConnection.AdminServerName;
            }
        }

        /// <summary>
        /// Port number for admin server
        /// </summary>
        protected Int32 AdminServerPort
        {
            get
            {
                return this.adminConnection.AdminServerPort;
            }
        }

        /// <summary>
        /// address of the admin server in 'server:port' format
        /// </summary>
        [Parameter(Mandatory = false)]
        public String AdminAddress
        {
            get
            {
                return this.adminAddress;
            }

            set
            {
                LoggingMsgExtensions.TraceMsg(this.Log, "{0} : Setting admin server address to '{1}'", this.MyInvocation.MyCommand, value);
                this.adminAddress = value;
            }
        }

        /// <summary>
        /// bearer token (JWT) to authenticate
        /// </summary>
        [Parameter(Mandatory = false)]
        [AllowNull]
        public String BearerToken
        {
            get
            {
                return this.bearerToken;
            }
            set
            {
                LoggingMsgExtensions.TraceMsg(this.Log, "{0} : Setting bearer token to '{1}'", this.MyInvocation.MyCommand, BearerTokenHelper.TraceSafeToken(value, true));
                this.bearerToken = value;
            }
        }

        /// <summary>
        /// IP address that the admin SDK is running on (for tracing)
        /// </summary>
        [Parameter(Mandatory = false)]
        public String AdminClientIP
        {
            get
            {
                return this.adminClientIP;
            }
            set
            {
                var ip = new System.Net.IPAddress(0);
                if (value == null || !System.Net.IPAddress.TryParse(value, out ip))
                {
                    throw new ArgumentException("Value must be a valid IP address");
                }
                LoggingMsgExtensions.TraceMsg(this.Log, "{0} : Setting admin client IP to '{1}'", this.MyInvocation.MyCommand, value);
                this.adminClientIP = value;
            }
        }

        /// <summary>
        /// incoming traceparent header value for distributed tracing.
        /// </summary>
        [Parameter(Mandatory = false)]
        [AllowNull]
        public String TraceParent
        {
            get
            {
                return this.traceParent;
            }
            set
            {
                TraceString("{0} : Setting trace parent to '{1}'", this.MyInvocation.MyCommand, value);
                this.traceParent = value;
            }
        }

        /// <summary>
        /// incoming tracestate header value for distributed tracing.
        /// </summary>
        [Parameter(Mandatory = false)]
        [AllowNull]
        public String TraceState
        {
            get
            {
                return this.traceState;
            }
            set
            {
                TraceString("{0} : Setting trace state to '{1}'", this.MyInvocation.MyCommand, value);
                this.traceState = value;
            }
        }

        [Parameter(Mandatory = false)]
        [AllowNull]
        public String VirtualSiteId
        {
            get
            {
                return this.virtualSiteId;
            }
            set
            {
                LoggingMsgExtensions.TraceMsg(this.Log, "{0} : Setting VirtualSiteId to '{1}'", this.MyInvocation.MyCommand, value);
                this.virtualSiteId = value;
            }
        }

        protected Boolean BearerTokenSpecified
        {
            get
            {
                return this.MyInvocation.BoundParameters.ContainsKey(nameof(BearerToken)) && !string.IsNullOrEmpty(this.bearerToken);
            }
        }

        protected Boolean TraceParentSpecified
        {
            get
            {
                return this.MyInvocation.BoundParameters.ContainsKey(nameof(TraceParent)) && !string.IsNullOrEmpty(this.traceParent);
            }
        }

        protected Boolean TraceStateSpecified
        {
            get
            {
                return this.MyInvocation.BoundParameters.ContainsKey(nameof(TraceState)) && !string.IsNullOrEmpty(this.traceState);
            }
        }

        protected Boolean VirtualSiteIdSpecified
        {
            get
            {
                return this.MyInvocation.BoundParameters.ContainsKey(nameof(virtualSiteId)) && !string.IsNullOrEmpty(this.virtualSiteId);
            }
        }

        protected CmdletAuthType BearerTokenAuthType
        {
            get
            {
                return this.BearerTokenSpecified ? CmdletAuthType.BearerToken : CmdletAuthType.None;
            }
        }

        /// <summary>
        /// Nest level for proxy calls
        /// </summary>
        private int proxyCallNestLevel;

        private string bearerToken;

        private string adminClientIP;

        private string traceParent;

        private string traceState;

        private string virtualSiteId;
        const string HklmRegistryPath = @"SOFTWARE\Obrotro\SDKProxy\Snapin\v1";

        const string HklmWebsocketsEnabledPath = @"SOFTWARE\Obrotro\Snapins\";
        const string WebsocketsEnabledValueFormat = @"{0}WebsocketsEnabled";
        const string WebsocketsExclusionListValue = "ExcludedFromWebsockets";


        private Boolean UseWebsocketForCommand()
        {
            string serviceName = "Broker";
            string valueName = string.Format(CultureInfo.InvariantCulture, WebsocketsEnabledValueFormat, serviceName);
            string enableWebsockets;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                try
                {
                    using (RegistryKey? websocketKey = Registry.LocalMachine.OpenSubKey(HklmWebsocketsEnabledPath))
                    {
                        if (websocketKey == null || (int)websocketKey.GetValue(valueName, 0)==0)
                        {
                            return false;
                        }
                       
                        string[]? exclusions =(string[]? )websocketKey.GetValue(WebsocketsExclusionListValue);

                        return !IsHrefExcludedFromWebsockets(exclusions);
                    }
                }
                catch (InvalidCastException e)
                {
                    Log.TraceErr($"Websockets registry key is not of the correct type: {e.Message.ToString(CultureInfo.InvariantCulture)}");
                    return false;
                }
            } 

            enableWebsockets = SessionState?.PSVariable.GetValue(valueName)?.ToString() ?? "";
            if(string.IsNullOrEmpty(enableWebsockets) || !enableWebsockets.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string[]? exclusionList = SessionState?.PSVariable.GetValue(WebsocketsExclusionListValue) as string[];
            return !IsHrefExcludedFromWebsockets(exclusionList);
        }

        private bool IsSdkProxySnapInInstalled()
        {
            string? xdsdkRemote;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                using (RegistryKey? hklmKey = Registry.LocalMachine.OpenSubKey(HklmRegistryPath))
                {
                    if (hklmKey != null)
                    {
                        return true;
                    }
                }
            } 

            xdsdkRemote = SessionState?.PSVariable.GetValue("XDSDKRemotePosh")?.ToString() ?? string.Empty;
            return (!string.IsNullOrEmpty(xdsdkRemote)) ? xdsdkRemote.Equals("true", StringComparison.OrdinalIgnoreCase) : false;
        }

        /// <summary>
        /// Does some necessary setup for the cmdlet
        /// </summary>
        protected override void BeginProcessing()
        {
            ObrotroCloudAuthenticationProfile cloudAuthProfile = null;
            isInMainCmdletMethods = true;
            string sdkProxyCustomerId = VirtualSiteId;
            SecurityMode? serverSecurityMode = null;
            SdkBinding adminBinding = Obrotro.Xaxd.Wcf.Client.Models.SdkBinding.WindowsSecure;

            try
            {
                IsmSettings? ismSettings = IsmSettings.GetIgnoreCache();
                bool RemoteSDK_ISM_Cloud_Trust = ismSettings?.IsmType == IsmType.IsmCloud;
                LoggingMsgExtensions.TraceMsg(this.Log, "WCFCmdletBase.BeginProcessing: Remote SDK, ISM Cloud trust = {0}, cmdlet={1}",
                    RemoteSDK_ISM_Cloud_Trust, this.GetType().Name);

                adminBinding = SdkBinding.WindowsSecure;

                // switch off security when the ISM cloud trust is in use

                serverSecurityMode = RemoteSDK_ISM_Cloud_Trust ? SecurityMode.None : null;

                // Check to see if the sdk proxy snapin is loaded.
                // If it is, we check the authentication mode.
                // if authentication mode is OnPrem, we connect to the
                // default local admin server.

                if (IsSdkProxySnapInInstalled())
                {
                    if (GetAuthMode() != "OnPrem")
                    {
                        adminAddress = GetProxyAddress();
                        adminBinding = GetAdminBinding();

                        string customerId = adminAddress.Split(new char[] { '.' })[0];
                        cloudAuthProfile = GetAuthenticationProfile(customerId);
                        if (!VirtualSiteIdSpecified)
                        {
                            string? sdkProxyCid = GetVirtualSiteId();
                            if (!string.IsNullOrEmpty(sdkProxyCid))
                            {
                                sdkProxyCustomerId = sdkProxyCid;
                            }
                        }
                    }
                }
                else if (RemoteSDK_ISM_Cloud_Trust && !BearerTokenSpecified)
                {
                    // Cloud CWSAuth support **without sdk proxy**:
                    // If ISM cloud trust is true and no bearer token was entered by user, then generate a self-signed bearer token in Admin SDK.
                    // if a bearer token was specified, just go ahead with it.
                    cloudAuthProfile = ObrotroCloudTrustSettings.Get(sdkProxyCustomerId).Profile;
                    LoggingMsgExtensions.TraceMsg(this.Log, "WcfCmdletBase.OpenConnection: Self-signing request, as no bearer token was specified");
                }

                LoggingMsgExtensions.TraceMsg(Log, "WCFCmdletBase.BeginProcessing: cmdlet={0}", GetType().Name);
                adminConnection = AdminConnection.GetAdminConnection(
                    adminAddress,
                    adminBinding,
                    BearerTokenAuthType,
                    adminClientIP,
                    bearerToken,
                    traceParent,
                    traceState,
                    Log, sdkProxyCustomerId, cloudAuthProfile, serverSecurityMode);
            }
            catch (AdminConnectionException ex)
            {
                ThrowTerminatingError(new SdkErrorRecord(ex.ErrorId, ex.ErrorCategory, null, null, ex));
            }
            catch (Exception ex)
            {
                new System.InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, ErrorMessages.NoServerErrorId, adminAddress), ex);
                ThrowTerminatingError(
                    new SdkErrorRecord(SdkErrorId.NoServerErrorId, ErrorCategory.InvalidOperation, null, null, ex)
                );
            }
            this.adminConnection = AdminConnection.RefreshAdminConnection(this.adminConnection);
        }
        protected string GetAuthMode()
        {
            return GetVariableValue("XDSDKAuth")?.ToString();
        }

        protected string GetProxyAddress()
        {
            string? sdkProxyAddress;
            sdkProxyAddress = GetVariableValue("XDSDKProxy")?.ToString(); ;

            if (string.IsNullOrEmpty(sdkProxyAddress))
            {
                Runspace.DefaultRunspace.CreateNestedPipeline("asnp Obrotro.Sdk.Proxy.V1", false).Invoke();
                Runspace.DefaultRunspace.CreateNestedPipeline("Get-XDAuthentication", false).Invoke();
                sdkProxyAddress = GetVariableValue("XDSDKProxy")?.ToString(); ;
                if (string.IsNullOrEmpty(sdkProxyAddress))
                {
                    throw new AdminConnectionException(SdkErrorId.AccessDenied, ErrorCategory.AuthenticationError, "Get-XDAuthentication failed: XDSDKProxy not set");
                }
            }

            return sdkProxyAddress;
        }
        protected SdkBinding GetAdminBinding()
        {
            // determine if we use websocket 
            bool useWebsocketForCommand = UseWebsocketForCommand();
            LoggingMsgExtensions.TraceMsg(this.Log, "WCFCmdlet {0} using websockets.", useWebsocketForCommand ? "is" : "is not");
            return useWebsocketForCommand ? SdkBinding.WebsocketWindowsSecure : SdkBinding.HttpWindowsSecure;
        }

        protected ObrotroCloudAuthenticationProfile GetAuthenticationProfile(string customerId)
        {
            dynamic xdstoredCred = GetVariableValue("XDStoredCredentials");
            // check if using stored credentials
            if (xdstoredCred != null && (int)xdstoredCred.ProfileType == (int)ObrotroCloudProfileType.FromStoredCredentials)
            {

                var profile = new ObrotroCloudAuthenticationProfile()
                {
                    ProfileType = ObrotroCloudProfileType.FromStoredCredentials,
                    CustomerId = customerId,
                    // fall back to the nested credentials when the top-level values are not set
                    ServiceName = !string.IsNullOrEmpty(xdstoredCred.ServiceName)
                        ? xdstoredCred.ServiceName : xdstoredCred.Credentials.ServiceName,
                    ServiceKey = !string.IsNullOrEmpty(xdstoredCred.ServiceKey)
                    ? xdstoredCred.ServiceKey : xdstoredCred.Credentials.ServiceKeyV2,
                    InstanceId = !string.IsNullOrEmpty(xdstoredCred.ServiceKey)
                    ? xdstoredCred.InstanceId : xdstoredCred.Credentials.InstanceId,
                    InMemoryOnly = true
                };

                return profile;
            }
            else
            {
                // get the authtoken
                string? authToken = GetAuthToken();

                var profile = new ObrotroCloudAuthenticationProfile()
                {
                    ProfileType = ObrotroCloudProfileType.FromTrust,
                    CustomerId = customerId,
                    ProfileName = authToken,
                    InMemoryOnly = true
                };

                return profile;
            }

        }

        protected string GetAuthToken()
        {
            string authToken = GetVariableValue("XDAuthToken")?.ToString();

            if (string.IsNullOrEmpty(authToken) || !authToken.Contains("bearer"))
            {
                throw new AdminConnectionException(SdkErrorId.AccessDenied, ErrorCategory.AuthenticationError, "XDAuthToken not set");
            }

            return authToken;
        }

        protected string GetVirtualSiteId()
        {
            return GetVariableValue("XDVirtualSiteId")?.ToString();
        }

        /// <summary>
        /// Does the equivalent of ProcessRecord but non-generated
        /// </summary>
        protected override void ProcessRecord()
        {
            DoProcessRecord();
        }

        /// <summary>
        /// This method will invoke if PowerShell call EndProcessing method.
        /// Publishes the API cost of the last call and the accumulated API cost as session variables.
        /// </summary>
        /// <returns>void</returns>
        protected override void EndProcessing()
        {
            if (ObrotroCost.ThreadCost.HasValue)
            {
                this.SessionState.PSVariable.Set(new PSVariable("obrotroApiCost", ObrotroCost.ThreadCost, ScopedItemOptions.AllScope));

                lock (CostAccumulatorAccessLock)
                {
                    var accumulatedCost = (long)this.SessionState.PSVariable.GetValue("obrotroApiAccumulatedCost", 0L);
                    accumulatedCost += ObrotroCost.ThreadCost.Value;
                    this.SessionState.PSVariable.Set(new PSVariable("obrotroApiAccumulatedCost", accumulatedCost, ScopedItemOptions.AllScope));
                }
            }
        }

        public virtual string FormatErrorRecordMessage(SnapIn.StatusInfo statusInfo, ReturnRecord returnRecord)
        {
            return statusInfo.Message;
        }

        protected SdkErrorRecord SdkErrorRecordForException(Exception ex)
        {
            LoggingErrExtensions.TraceErr(Log, "SdkErrorRecord for exception {0}", ex);

            if (ex is MessageSecurityException)
            {
                LoggingErrExtensions.TraceErr(Log, "SdkErrorRecord: admin service {0}, client {1}", adminConnection.ServiceVersion, "7.42.0.0");

                if (ex.InnerException != null && ex.InnerException is FaultException)
                {
                    string? adminServiceVersionString = adminConnection.ServiceVersion?.ToString();
                    if (adminServiceVersionString != "7.42.0.0")
                    {
                        return new SdkErrorRecord(SdkErrorId.InvalidServerVersion, ErrorCategory.SyntaxError, null, null,
                            new AdminConnectionException(SdkErrorId.InvalidServerVersion, ErrorCategory.SyntaxError,
                                Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidServerVersion,
                                adminConnection.ServiceMajorVersion,
                                adminConnection.ServiceVersion, 2, "7.42.0.0")
                        );
                    }
                }
            }
            else if (ex is TimeoutException)
            {

                return new SdkErrorRecord(SdkErrorId.ServerTimeout, ErrorCategory.OperationTimeout, null, null, ex);
            }

            return new SdkErrorRecord(SdkErrorId.UnexpectedException, ErrorCategory.NotSpecified, null, null, ex);
        }

        public SdkErrorRecord ErrorRecordForReturnRecord(ReturnRecord returnRecord)
        {
            SdkErrorRecord returnValue;

            // First try and convert SDK status into SDK error id
            SdkErrorId sdkErrorId = SdkErrorId.UnknownError;
            try
            {
                sdkErrorId = (SdkErrorId)Enum.Parse(typeof(SdkErrorId), returnRecord.ReturnValue);
            }
            catch
            {
            }

            LoggingErrExtensions.TraceErr(Log, "SdkErrorRecord for return record, error id {0}", sdkErrorId);

            if (sdkErrorId == SdkErrorId.UnknownOperation)
            {
                string? adminServiceVersionString = adminConnection.ServiceVersion?.ToString();
                if (adminServiceVersionString != "7.42.0.0")
                {
                    return new SdkErrorRecord(SdkErrorId.InvalidServerVersion, ErrorCategory.SyntaxError, null, null,
                        new AdminConnectionException(SdkErrorId.InvalidServerVersion, ErrorCategory.SyntaxError,
                            Obrotro.Broker.Admin.SDK.ErrorMessages.InvalidServerVersion,
                            adminConnection.ServiceMajorVersion,
                            adminConnection.ServiceVersion, 2, "7.42.0.0"));
                }
            }

            // Check if this is a known status. If so, use the status info fields to create the
            // SDK error

            SnapIn.StatusInfo? statusInfo = SnapIn.StatusInfo.StatusInfoForErrorId(sdkErrorId);
            if (statusInfo != null)
            {
                returnValue =
                    new SdkErrorRecord(sdkErrorId,
                                       statusInfo.ErrorCategory,
                                       null,
                                       returnRecord.ErrorData,
                                       new InvalidOperationException(FormatErrorRecordMessage(statusInfo, returnRecord)));
            }
            else
            {
                // Unknown status. We create the SDK status, but still throw an exception
                string exceptionMessage = String.Format(CultureInfo.CurrentCulture, "Unexpected SDK status '{0}'", returnRecord.ReturnValue);

                returnValue =
                    new SdkErrorRecord(sdkErrorId,
                                       ErrorCategory.SyntaxError,
                                       null,
                                       returnRecord.ErrorData,
                                       new InvalidOperationException(exceptionMessage));
            }

            return returnValue;
        }

        internal void TraceString(string dbgMessage, params object[] args)
        {
            TraceString(string.Format(CultureInfo.CurrentCulture, dbgMessage, args));
        }

        internal void TraceString(string dbgMessage)
        {
            if (isInMainCmdletMethods)
            {
                WriteDebug(dbgMessage);
            }
        }

        protected virtual void AddHeaders()
        {
            if (proxyCallNestLevel > 0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(TraceParent))
            {
                var traceMessageHeader = MessageHeader.CreateHeader("traceparent", "https://www.w3.org/TR/trace-context/", TraceParent);
                OperationContext.Current.OutgoingMessageHeaders.Add(traceMessageHeader);

                if (!string.IsNullOrEmpty(TraceState))
                {
                    var traceStateMessageHeader = MessageHeader.CreateHeader("tracestate", "https://www.w3.org/TR/trace-context/", TraceState);
                    OperationContext.Current.OutgoingMessageHeaders.Add(traceStateMessageHeader);
                }
            }

            // add AdminClientIP header to websocket channel to act as true given hostip
            if (!string.IsNullOrEmpty(AdminClientIP))
            {
                var adminClientIPHeader = MessageHeader.CreateHeader("AdminClientIP", "http://obrotro.poshsdk.namespace/", AdminClientIP);
                OperationContext.Current.OutgoingMessageHeaders.Add(adminClientIPHeader);
            }

            if (!string.IsNullOrEmpty(clientIPHelper))
            {
                var clientIPHeader = MessageHeader.CreateHeader("ClientIP", "http://obrotro.poshsdk.namespace/", clientIPHelper);
                OperationContext.Current.OutgoingMessageHeaders.Add(clientIPHeader);
            }

            if (!string.IsNullOrEmpty(this.adminConnection.BearerToken))
            {
                MessageHeader trustBearerHeader = MessageHeader.CreateHeader(
                    "TrustBearerToken",
                    "http://www.obrotro.com/fmaplatform/trust",
                    this.adminConnection.BearerToken);
                OperationContext.Current.OutgoingMessageHeaders.Add(trustBearerHeader);
            }
        }

        /// <summary>
        /// Call proxy and not for return value
        /// </summary>
        protected void CallProxy(Action<IBrokerAdminService>? func = null)
        {
            func ??= this.CallProxyLogic;
            if (this.proxyCallNestLevel > 0)
            {
                this.proxyCallNestLevel++;
                try
                {
                    func(this.Proxy);
                }
                finally
                {
                    this.proxyCallNestLevel--;
                }
            }
            else
            {
                using (new OperationContextScope((IContextChannel)this.Proxy))
                {
                    this.AddHeaders();
                    this.proxyCallNestLevel++;
                    try
                    {
                        func(this.Proxy);
                    }
                    finally
                    {

                        this.proxyCallNestLevel--;
                    }
                }
            }
        }

        /// <summary>
        /// Call proxy and capture return value
        /// </summary>
        protected T CallProxy<T>(Func<IBrokerAdminService, T> func)
        {
            using (this.proxyCallNestLevel > 0 ? null : new OperationContextScope((IContextChannel)this.Proxy))
            {
                this.AddHeaders();
                this.proxyCallNestLevel++;
                T returnValue;
                try
                {
                    returnValue = func(this.Proxy);
                }
                finally
                {
                    this.proxyCallNestLevel--;
                }

                return returnValue;
            }
        }

        protected void PerformErrorAction(ErrorRecord error)
        {
            ActionPreference? action = GetErrorActionPeference();

            if (action != null)
            {
                switch (action)
                {
                    case ActionPreference.SilentlyContinue:
                        return;
                    case ActionPreference.Continue:
                        WriteError(error);
                        return;
                }
            }

            ThrowTerminatingError(error);
        }

        private ActionPreference? GetErrorActionPeference()
        {
            ActionPreference? action = null;

            object? psBoundParameter;
            if (this.MyInvocation.BoundParameters.TryGetValue("ErrorAction", out psBoundParameter))
            {
                action = psBoundParameter as ActionPreference?;
            }
            else
            {
                var psVariable = SessionState.PSVariable.GetValue("ErrorActionPreference");

                // it is legal to enter ActionPreference as a string,
                // ErrorActionPreference="SIlentlyContinue"
                var psVariableAsString = psVariable as string;
                if (psVariableAsString != null)
                {
                    try
                    {
                        action = (ActionPreference)Enum.Parse(typeof(ActionPreference), psVariableAsString, true);
                    }
                    catch (System.ArgumentException)
                    {
                        LoggingErrExtensions.TraceErr(Log, "Unrecognised Error action {0}", psVariableAsString);
                    }
                }
                else
                {
                    action = psVariable as ActionPreference?;
                }

                if (action == ActionPreference.Continue)
                {
                    action = ActionPreference.Stop;
                }
            }

            return action;
        }

        private Boolean IsHrefExcludedFromWebsockets(string[] exclusions)
        {
            if(exclusions==null)
            {
                return false;
            }

            List<String> exclusionsList = new List<String>(exclusions);
            return exclusionsList.Exists(x => x.Equals(MyInvocation.InvocationName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
