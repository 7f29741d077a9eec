/*
 * Provides PowerShell cmdlets that create, extend and read a policy blob (a byte array) whose
 * "Unfiltered" policy holds a StorefrontAccountsList setting: a JSON array of account strings. New
 * builds a blob with one policy holding one account. Add and Get parse an existing blob with
 * BlobReader and find that policy and setting by exact name. Add then appends an account and
 * rewrites the blob, while Get decodes each entry into a BrokerStorefrontAddress. New and Add take
 * the account text from CombineStorefrontSpecification in their shared base class, so the blob one
 * cmdlet writes can be piped into the others.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.Document;
using Newtonsoft.Json;

namespace Obrotro.Broker.Admin.SDK
{
    [Cmdlet(VerbsCommon.New, "BrokerStorefrontAddress")]
    [OutputType(typeof(Byte[]))]
    [Alias("New-SfStorefrontAddress")]
    public class NewBrokerStorefrontAddressCommand : StorefrontAddressSetterCmdletBase
    {
        protected override void ProcessRecord()
        {
            // One GUID serves both the policy and its setting, so the setting's PolicyGuid matches
            // the policy that owns it.
            Guid guid = Guid.NewGuid();

            var policies = new List<PolicyFacade>();

            // The blob holds exactly one policy, at priority 0, whose setting stores a single
            // account serialized as a one-element JSON array.
            policies.Add(new PolicyFacade
            {
                Description = "This is the system-created default policy, it cannot be deleted. Note that its settings will apply to all connections.",
                IsEnabled = Enabled,
                PolicyName = "Unfiltered",
                PolicyGuid = guid,
                Priority = 0,
                Settings = new[]
                {
                    new SettingFacade
                    {
                        PolicyGuid = guid,
                        SettingName = "StorefrontAccountsList",
                        SettingValue = JsonConvert.SerializeObject(new []{ CombineStorefrontSpecification() }),
                        UseDefault = false,
                    },
                }
            }
            );

            // The cmdlet outputs the serialized blob bytes rather than objects, so the result can
            // be piped into Add or Get.
            WriteObject(BlobWriter.WritePolicies(policies));
        }
    }

    [Cmdlet(VerbsCommon.Add, "BrokerStorefrontAddress")]
    [OutputType(typeof(Byte[]))]
    [Alias("Add-SfStorefrontAddress")]
    public class AddBrokerStorefrontAddressCommand : StorefrontAddressSetterCmdletBase
    {
        /// <summary>
        /// ValueFromPipeline lets the byte array written by New, or by an earlier Add, be piped
        /// straight in.
        /// </summary>
        [Parameter(
            Mandatory = true,
            Position = 0,
            ValueFromPipeline = true
            )]
        public Byte[] ByteArray { get; set; }

        protected override void ProcessRecord()
        {
            // If any of the three lookups fails (no policies, no Unfiltered policy, no
            // StorefrontAccountsList setting), an ArgumentException ends the record before
            // anything is written; names are compared with ==, so matching is case-sensitive.
            List<PolicyFacade> policies = BlobReader.ReadCombined(ByteArray);
            if(policies == null || !policies.Any())
            {
                throw new ArgumentException("Empty policy configuration");
            }

            PolicyFacade unfilteredPolicy = policies.FirstOrDefault(p => p.PolicyName == "Unfiltered");
            if (unfilteredPolicy == null)
            {
                throw new ArgumentException("Unfiltered policy not found");
            }

            SettingFacade storefrontAccountsSetting = unfilteredPolicy.Settings.FirstOrDefault(s => s.SettingName == "StorefrontAccountsList");
            if (storefrontAccountsSetting == null)
            {
                throw new ArgumentException("Storefront setting not found");
            }

            // Existing accounts keep their order and the new one goes at the end; nothing checks
            // for duplicates, so adding the same address twice gives two entries.
            var accounts = JsonConvert.DeserializeObject<string[]>(storefrontAccountsSetting.SettingValue).ToList();
            accounts.Add(CombineStorefrontSpecification());

            storefrontAccountsSetting.SettingValue = String.Join(Environment.NewLine, JsonConvert.SerializeObject(accounts.ToArray()));

            // Only this setting's value changes; every other policy read from the blob is written
            // back as it was read.
            WriteObject(BlobWriter.WritePolicies(policies));
        }
    }

    [Cmdlet(VerbsCommon.Get, "BrokerStorefrontAddress")]
    [OutputType(typeof(BrokerStorefrontAddress))]
    [Alias("Get-SfStorefrontAddress")]
    public class GetBrokerStorefrontAddressCommand : PSCmdlet
    {
        [Parameter(
            Mandatory = true,
            Position = 0,
            ValueFromPipeline = true
            )]
        public Byte[] ByteArray { get; set; }

        protected override void ProcessRecord()
        {
            // Uses the same lookups as Add; each JSON array entry is decoded and written as a
            // separate object, in stored order.
            List<PolicyFacade> policies = BlobReader.ReadCombined(ByteArray);
            if (policies == null || !policies.Any())
            {
                throw new ArgumentException("Empty policy configuration");
            }

            PolicyFacade unfilteredPolicy = policies.FirstOrDefault(p => p.PolicyName == "Unfiltered");
            if (unfilteredPolicy == null)
            {
                throw new ArgumentException("Unfiltered policy not found");
            }

            SettingFacade storefrontAccountsSetting = unfilteredPolicy.Settings.FirstOrDefault(s => s.SettingName == "StorefrontAccountsList");
            if (storefrontAccountsSetting == null)
            {
                throw new ArgumentException("Storefront setting not found");
            }

            foreach (var accountSpecification in JsonConvert.DeserializeObject<string[]>(storefrontAccountsSetting.SettingValue))
            {
                WriteObject(DecodeAccount(accountSpecification));
            }
        }

        /// <summary>
        /// Splitting on ';' must give exactly four fields: name, URL, On/Off flag and description.
        /// "Store;Url1;Off;Notes" gives Name "Store", Url "Url1", Enabled false and Description
        /// "Notes"; a description containing ';' makes five parts and is rejected.
        /// </summary>
        private BrokerStorefrontAddress DecodeAccount(string accountSpecification)
        {
            var parts = accountSpecification.Split(';');
            if (parts.Length > 4)
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "The storefront account \"{0}\" contains too many data fields. Four semicolon-separated fields expected.", accountSpecification));
            }
            if (parts.Length < 4)
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "The storefront account \"{0}\" does not contain enough data fields. Four semicolon-separated fields expected.", accountSpecification));
            }

            bool enabled;
            string enabledString = parts[2];
            // The comparison is ordinal, so only the exact strings "On" and "Off" are accepted;
            // "on" or "ON" throws InvalidDataException.
            if (enabledString.Equals("On", System.StringComparison.Ordinal))
            {
                enabled = true;
            }
            else if (enabledString.Equals("Off", System.StringComparison.Ordinal))
            {
                enabled = false;
            }
            else
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "The storefront account \"{0}\" should specify either On or Off in the third data field.", accountSpecification));
            }

            return new BrokerStorefrontAddress
            {
                Name = parts[0],
                Url = parts[1],
                Enabled = enabled,
                Description = parts[3],
            };
        }
    }
}
