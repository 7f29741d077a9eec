/*
 * Implements a PowerShell cmdlet that reads the configuration data of one hypervisor item and
 * writes it to the pipeline as a single object. The base class supplies the connection, password
 * and item path. The path is escaped with ProviderHelper.HclEscapeName before the proxy call. On
 * success, the returned name/value dictionary becomes one PSObject with a note property per key.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;

using Obrotro.Fma.Sdk.Utilities;

using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Cmdlets.Utility;
using Obrotro.Fma.Sdk.Encryption;

namespace Obrotro.HostingUnitService.Sdk.Commands
{
    [Cmdlet(VerbsCommon.Get, "HypConfigurationDataForItem")]
    [OutputType(new Type[] { typeof(PSObject) })]
    public class GetHypConfigurationDataForItemCommand : Obrotro.HostingUnitService.Sdk.Commands.HostingUnitBasedCmdlet
    {
        protected override ReturnRecord PerformWork(HypervisorConnection hypervisorConnection, 
                                                  System.Security.SecureString password, string itemPath)
        {
            Dictionary<string, object> propertyValues = null;
            var itemPathName = ProviderHelper.HclEscapeName(itemPath);
            ReturnRecord record = null;
            // The password buffer is disposed right after the proxy call. When no buffer was
            // produced, a null password is sent.
            using (var securePassword = SecretStringBuffer.FromSecureString(password))
            {
                record = this.Proxy.GetConfigurationDataForItem(out propertyValues, hypervisorConnection, securePassword == null ? null : securePassword.Password, itemPathName);
            }
            this.VerboseWriter("The GetConfigurationDataForItem operation returned result " + record);

            // Output is written only when the call succeeded and returned a dictionary; the record
            // is returned either way.
            if (record.Matches(HostStatus.Success) && (propertyValues != null))
            {
                PSObject psObject = ConvertCollectionToPsObject(propertyValues);
                this.WriteObject(psObject);
            }
            return record;
        }
        // Each key becomes a note property carrying its value, so {"Name": "vm1"} yields an object
        // with Name = vm1. An empty dictionary yields an object with no properties.
        private static PSObject ConvertCollectionToPsObject(Dictionary<string, object> collection)
        {
            var psObject = new PSObject();
            PSNoteProperty psProperty;
            foreach (var key in collection.Keys)
            {
                psProperty = new PSNoteProperty(key, collection[key]);
                psObject.Properties.Add(psProperty);
            }
            return psObject;
        }
    }
}
