namespace Obrotro.Broker.Admin.SDK {
    using System;
    using System.Collections;
    using System.Linq;
    using System.Resources;
    using System.Management.Automation;
    using System.Management.Automation.Host;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    
    
    // Custom ErrorRecord with additional fields & constructors
    public class SdkErrorRecord : ErrorRecord {
        
        public string Status {
            get;
            private set;
        }
        
        public IDictionary<string, string> ErrorData {
            get {
                IDictionary<string, string> dic = null;
                SdkOperationException opEx = base.Exception as SdkOperationException;
                if (opEx != null)
                {
                    dic = opEx.ErrorData;
                }
                return dic ?? new Dictionary<string, string>();
            }
        }
        
        public SdkErrorRecord(SdkErrorId errorId, ErrorCategory errorCategory, object targetObject, Dictionary<string, string> errorData, Exception ex) : 
                base(new SdkOperationException(ex.Message,
                      String.Concat("Obrotro.XDPowerShell.Broker.", errorId.ToString()), errorData, ex), String.Concat("Obrotro.XDPowerShell.Broker.", errorId.ToString()), errorCategory, targetObject) {
            this.Status = "Obrotro.XDPowerShell.Broker." + errorId.ToString();
        }

        public SdkErrorRecord(SdkErrorId errorId, ErrorCategory errorCategory, object targetObject, Dictionary<string, string> errorData) : 
            base(new SdkOperationException(SnapIn.StatusInfo.StatusInfoForErrorId(errorId).Message,
                  String.Concat("Obrotro.XDPowerShell.Broker.", errorId.ToString()), errorData, null), String.Concat("Obrotro.XDPowerShell.Broker.", errorId.ToString()), errorCategory, targetObject) {
            this.Status = "Obrotro.XDPowerShell.Broker." + errorId.ToString();
        }
        
        public SdkErrorRecord(SdkErrorId errorId, ErrorCategory errorCategory, object targetObject = null) :
            this(errorId, errorCategory, targetObject, (Dictionary<string, string>)null) {
        }
        
        // For errors identified by a string rather than by the SdkErrorId enum; the message is looked up in the error message resources.
        public SdkErrorRecord(string errorIdString, ErrorCategory errorCategory, object targetObject, Dictionary<string,string> errorData) : 
          base(new SdkOperationException(ErrorMessages.ResourceManager.GetString(errorIdString),String.Concat("Obrotro.XDPowerShell.Broker.", errorIdString), errorData, null), 
               String.Concat("Obrotro.XDPowerShell.Broker.", errorIdString), errorCategory, targetObject) 
        {
            this.Status = "Obrotro.XDPowerShell.Broker." + errorIdString;
        }
    }
    
    [GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    public abstract class CmdletBase : WCFCmdletBase {
        
        protected CmdletBase() {
        }
    }
}
