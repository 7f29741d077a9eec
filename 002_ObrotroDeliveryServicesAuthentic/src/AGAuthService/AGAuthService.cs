#pragma warning disable 1591
namespace Obrotro.DeliveryServices.Authentication.GallaVik.AGAuthService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthenticationServiceSoap", Namespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Result))]
    public partial class AuthenticationServiceSoap : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAccessInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public AuthenticationServiceSoap() {
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetAccessInformationCompletedEventHandler GetAccessInformationCompleted;
        
        public event LogoutCompletedEventHandler LogoutCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0/GetAccessInformat" +
            "ion", RequestNamespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0", ResponseNamespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAccessInformationResult")]
        public GetAccessInformationResult GetAccessInformation(string sessionId, string username, string domain) {
            object[] results = this.Invoke("GetAccessInformation", new object[] {
                        sessionId,
                        username,
                        domain});
            return ((GetAccessInformationResult)(results[0]));
        }
        
        public void GetAccessInformationAsync(string sessionId, string username, string domain) {
            this.GetAccessInformationAsync(sessionId, username, domain, null);
        }
        
        public void GetAccessInformationAsync(string sessionId, string username, string domain, object userState) {
            if ((this.GetAccessInformationOperationCompleted == null)) {
                this.GetAccessInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccessInformationOperationCompleted);
            }
            this.InvokeAsync("GetAccessInformation", new object[] {
                        sessionId,
                        username,
                        domain}, this.GetAccessInformationOperationCompleted, userState);
        }
        
        private void OnGetAccessInformationOperationCompleted(object arg) {
            if ((this.GetAccessInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccessInformationCompleted(this, new GetAccessInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0/Logout", RequestNamespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0", ResponseNamespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("LogoutResult")]
        public LogoutResult Logout(string sessionId, string username, string domain) {
            object[] results = this.Invoke("Logout", new object[] {
                        sessionId,
                        username,
                        domain});
            return ((LogoutResult)(results[0]));
        }
        
        public void LogoutAsync(string sessionId, string username, string domain) {
            this.LogoutAsync(sessionId, username, domain, null);
        }
        
        public void LogoutAsync(string sessionId, string username, string domain, object userState) {
            if ((this.LogoutOperationCompleted == null)) {
                this.LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoutOperationCompleted);
            }
            this.InvokeAsync("Logout", new object[] {
                        sessionId,
                        username,
                        domain}, this.LogoutOperationCompleted, userState);
        }
        
        private void OnLogoutOperationCompleted(object arg) {
            if ((this.LogoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0")]
    public partial class GetAccessInformationResult : Result {
        private int statusCodeField;
        
        private string statusStringField;
        
        private string clientAddressField;
        
        private string farmNameField;
        
        private string farmIdField;
        
        private string mpsAccessModeField;
        
        private string mpsClientNameField;
        
        private string[] smartAccessConditionsField;
        
        private string sSLProxyHostField;
        
        private string logonEvidenceField;
        
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public string StatusString {
            get {
                return this.statusStringField;
            }
            set {
                this.statusStringField = value;
            }
        }
        
        public string ClientAddress {
            get {
                return this.clientAddressField;
            }
            set {
                this.clientAddressField = value;
            }
        }
        
        public string FarmName {
            get {
                return this.farmNameField;
            }
            set {
                this.farmNameField = value;
            }
        }
        
        public string FarmId {
            get {
                return this.farmIdField;
            }
            set {
                this.farmIdField = value;
            }
        }
        
        public string MpsAccessMode {
            get {
                return this.mpsAccessModeField;
            }
            set {
                this.mpsAccessModeField = value;
            }
        }
        
        public string MpsClientName {
            get {
                return this.mpsClientNameField;
            }
            set {
                this.mpsClientNameField = value;
            }
        }
        
        public string[] SmartAccessConditions {
            get {
                return this.smartAccessConditionsField;
            }
            set {
                this.smartAccessConditionsField = value;
            }
        }
        
        public string SSLProxyHost {
            get {
                return this.sSLProxyHostField;
            }
            set {
                this.sSLProxyHostField = value;
            }
        }
        
        public string LogonEvidence {
            get {
                return this.logonEvidenceField;
            }
            set {
                this.logonEvidenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogoutResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAccessInformationResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0")]
    public abstract partial class Result {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://obrotro.com/SecureAccessManager/AuthenticationService/V3.0")]
    public partial class LogoutResult : Result {
        private int statusCodeField;
        
        private string statusStringField;
        
        public int StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public string StatusString {
            get {
                return this.statusStringField;
            }
            set {
                this.statusStringField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAccessInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAccessInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetAccessInformationResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAccessInformationResult)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LogoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LogoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LogoutResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LogoutResult)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
