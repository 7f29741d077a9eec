/*
 * Tests the logging SDK's local rules: cutting text and parameters to length, validating target
 * type names, and converting service contract records into the shared SDK types. Each test calls a
 * static helper directly on hand-built input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities;
using Obrotro.ConfigurationLogging.Shared;
using Xunit;

namespace Obrotro.ConfigurationLogging.Sdk.Tests
{
    /// <summary>
    /// The rules of 028 that the cmdlets rest on, and the conversions of what the service returns.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void LongTextIsCutToAThousandCharactersWithAnEllipsis()
        {
            // The text is 1500 characters long, and the cut keeps the first 997 and adds three
            // dots, giving exactly 1000.
            var text = new string('a', 997) + "bcd" + new string('e', 500);

            Assert.Equal(new string('a', 997) + "...", OperationTextRestrictor.TruncateString(text));
            // Text of exactly 1000 characters comes back unchanged, so the limit includes 1000.
            Assert.Equal(text.Substring(0, 1000), OperationTextRestrictor.TruncateString(text.Substring(0, 1000)));
            Assert.Null(OperationTextRestrictor.TruncateString(null));
        }

        [Fact]
        public void OperationParametersAreTruncatedAndKeysThatMeetAreRefused()
        {
            // A long value is cut to 1000 characters including the dots, and a null value stays
            // null.
            var parameters = LookupConverter.HashtableToDictionary(new Hashtable { { "Name", new string('x', 1200) }, { "Empty", null } });
            Assert.Equal(1000, parameters["Name"].Length);
            Assert.Null(parameters["Empty"]);

            // Two keys of 1001 characters share their first 1000, so cutting them would make them
            // equal, and this clash throws instead of losing an entry.
            var prefix = new string('k', 1000);
            var clash = new Dictionary<string, string> { { prefix + "1", "1" }, { prefix + "2", "2" } };
            Assert.Throws<ArgumentException>(() => OperationTextRestrictor.TruncateParameters(clash));
        }

        [Fact]
        public void TargetTypesWithReservedCharactersAreRefused()
        {
            // Valid names and a null list pass without throwing.
            NameValidator.ValidateTargetTypes(new[] { "MachineCatalog", "DeliveryGroup" });
            NameValidator.ValidateTargetTypes(null);

            var error = Assert.Throws<ArgumentException>(() => NameValidator.ValidateTargetTypes(new[] { "Machine", "Desktop.Group*" }));
            // The message names the offending entry and its first bad character, here the dot
            // before the star.
            Assert.Equal("Target Type 'Desktop.Group*' contains invalid character '.'", error.Message);
            // A space in a name is refused as well.
            Assert.Throws<ArgumentException>(() => NameValidator.ValidateTargetType("Machine Catalog"));
        }

        [Fact]
        public void ServiceRecordsBecomeTheSharedTypes()
        {
            var contract = new global::LowLevelOperation
            {
                Id = Guid.NewGuid(), HighLevelOperationId = Guid.NewGuid(), Text = "Add machine", OperationType = OperationType.AdminActivity,
                Parameters = new Dictionary<string, string> { { "Machine", "m1" } },
                Details = new[] { new global::OperationDetail { TargetObjectUid = "42", TargetObjectName = "m1", TargetObjectType = "Machine" } }
            };

            // The detail's target fields are renamed on conversion, while ids, type and parameters
            // carry over.
            var converted = LowLevelOperationConverter.ContractToSdkObject(contract);

            Assert.Equal(contract.HighLevelOperationId, converted.HighLevelOperationId);
            Assert.Equal(OperationType.AdminActivity, converted.OperationType);
            Assert.Equal("m1", converted.Parameters["Machine"]);
            Assert.Equal(new[] { "42", "m1", "Machine" }, new[] { converted.Details[0].TargetUid, converted.Details[0].TargetName, converted.Details[0].TargetType });
            // A null contract converts to null.
            Assert.Null(LowLevelOperationConverter.ContractToSdkObject(null));
        }

        [Fact]
        public void SiteStateIsReadExactlyOrAsUnknown()
        {
            var site = SiteConverter.ContractToSdkObject(new global::Site { LoggingLocale = "ja", LoggingState = "Mandatory" });
            Assert.Equal(LoggingState.Mandatory, site.State);
            Assert.Equal("ja", site.Locale);

            // The state is parsed case-sensitively, so lower case and an unset state both give
            // Unknown.
            Assert.Equal(LoggingState.Unknown, SiteConverter.ContractToSdkObject(new global::Site { LoggingState = "mandatory" }).State);
            Assert.Equal(LoggingState.Unknown, SiteConverter.ContractToSdkObject(new global::Site()).State);
        }
    }
}
