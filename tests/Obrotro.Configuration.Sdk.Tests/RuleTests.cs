/*
 * Unit tests for the configuration SDK module's local rules, each checking an exact result. Admin
 * addresses go through Module.Fail or the shared connection assertion. Filter variables come from
 * a PowerShell function that hands its own $PSCmdlet to FilteringHelper. Conversions and error
 * records are called directly on hand-built objects. No test shares state with another, and each
 * builds its own inputs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Configuration.Sdk.Cmdlets.Registration.Commands;
using Obrotro.Configuration.Sdk.Utility;
using Xunit;

namespace Obrotro.Configuration.Sdk.Tests
{
    /// <summary>
    /// The rules the cmdlets rest on: the admin address, the filter variables sent with a query,
    /// the conversions of what is bound and what comes back, and the error records made from the service's answers.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Each address has a host, but its port part is empty, not numeric or far beyond any port,
        /// so parsing must refuse it with the fixed message.
        /// </summary>
        [Theory]
        [InlineData("controller:")]
        [InlineData("controller:80x")]
        [InlineData("controller:99999999999")]
        [InlineData("[::1]:x")]
        public void AdminAddressWithABadPortIsRefusedBeforeConnecting(string address)
        {
            var error = Module.Fail("Get-ConfigSite -AdminAddress '" + address + "'");

            Assert.Equal("The port number is not valid, or the port was not specified.", error.Exception.Message);
            // A null inner exception shows the failure came from the address check and not from a
            // connection attempt.
            Assert.Null(error.Exception.InnerException);
        }

        /// <summary>
        /// A bare host, a host with a port and a bracketed IPv6 literal with a port all pass the
        /// address check and go on to the connection.
        /// </summary>
        [Theory]
        [InlineData("controller")]
        [InlineData("controller:8080")]
        [InlineData("[::1]:8080")]
        public void AdminAddressWithOrWithoutAPortReachesTheConnection(string address)
        {
            CmdletGroupTests.AssertReachesConnection("Get-ConfigSite -AdminAddress '" + address + "'");
        }

        [Fact]
        public void FilterVariablesAreSentTypedAndInUniversalTime()
        {
            // The wrapper function lets FilteringHelper read the bound -Filter through a real
            // cmdlet, and $when is given Local kind so that the conversion to universal time can
            // be seen.
            var result = Module.Run(
                "function Get-FilterVariables { [CmdletBinding()] param([string]$Filter) [Obrotro.Configuration.Sdk.Cmdlets.FilteringHelper]::GetFilterVariables($PSCmdlet) }\n"
                + "$names = @('a', 'b'); $ids = @([guid]::Empty); $mixed = @(1, 'x'); $when = [datetime]::SpecifyKind('2020-01-02T03:04:05', 'Local')\n"
                + "Get-FilterVariables -Filter 'Name -in $names -and Enabled -eq $true -and Uid -in $ids -and X -in $mixed -and T -lt $when -and D -gt \"2020-01-02\"'");
            // The helper's dictionary comes back wrapped in a PSObject and is keyed by variable
            // name with its dollar sign.
            var variables = (Dictionary<string, object>)result[0].BaseObject;

            Assert.Equal(new[] { "a", "b" }, variables["$names"]);
            // Guids and mixed arrays are sent as string arrays, while the all-string array keeps
            // its items as they are.
            Assert.Equal(new[] { Guid.Empty.ToString() }, variables["$ids"]);
            Assert.Equal(new[] { "1", "x" }, variables["$mixed"]);
            Assert.Equal(DateTimeKind.Utc, ((DateTime)variables["$when"]).Kind);
            // The value is converted, not just relabelled: it equals ToUniversalTime of the same
            // local wall-clock time.
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Local).ToUniversalTime(), variables["$when"]);
            // A quoted date literal in the filter is sent under a generated key built from its
            // text, with a doubled dollar sign and a date prefix.
            Assert.True(variables.ContainsKey("$$date:2020-01-02"));
            Assert.False(variables.ContainsKey("$true"));
            // $true is left to the filter language, so there are five entries: $names, $ids,
            // $mixed, $when and the date literal.
            Assert.Equal(5, variables.Count);
        }

        /// <summary>
        /// Only a hashtable yields a string dictionary, and a string that looks like a pair gives
        /// null instead of being parsed.
        /// </summary>
        [Fact]
        public void MetadataMapsConvertFromHashtablesOnly()
        {
            var map = PSObjectToStringDictionaryConverter.Convert(new PSObject(new Hashtable { { "Owner", "Ops" } }));

            Assert.Equal("Ops", map["Owner"]);
            Assert.Null(PSObjectToStringDictionaryConverter.Convert(new PSObject("Owner=Ops")));
        }

        [Fact]
        public void ReturnedTimesAreShownInLocalTime()
        {
            var burnIn = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            var site = new Site { LicensingBurnInDate = burnIn };

            // The site object is changed in place, and its burn-in date is the value checked
            // afterwards, not the entry in the dictionary.
            TimeConversion.ToLocalTime(site, new Dictionary<string, object> { { "When", burnIn } });

            Assert.Equal(burnIn.ToLocalTime(), site.LicensingBurnInDate);
            // The kind must become Local, not only the value shifted.
            Assert.Equal(DateTimeKind.Local, site.LicensingBurnInDate.Value.Kind);
        }

        [Fact]
        public void PipedServiceInstancesConvertOnlyWhenEveryPropertyHasItsType()
        {
            var converter = new PSObjectToServiceInstanceConverterAttribute();
            var good = Module.Run(
                "[pscustomobject]@{Address='http://h/x'; ServiceGroupUid=[guid]::Empty; ServiceGroupName='g'; ServiceType='Config'; "
                + "Binding='wcf_HTTP_kerb'; Version=1; InterfaceType='SDK'; ServiceAccountSID='S-1-5-20'}")[0];
            // This object matches the accepted one except that Version is a long instead of an
            // int, so the exact property type decides whether it converts.
            var wrongVersion = Module.Run(
                "[pscustomobject]@{Address='http://h/x'; ServiceGroupUid=[guid]::Empty; ServiceGroupName='g'; ServiceType='Config'; "
                + "Binding='wcf_HTTP_kerb'; Version=[long]1; InterfaceType='SDK'; ServiceAccountSID='S-1-5-20'}")[0];

            // A single good object becomes a one-element ServiceInstance array. With no
            // ServiceAccount property, the account becomes empty and the SID is carried over.
            var instances = Assert.IsType<ServiceInstance[]>(converter.Transform(null, good));
            Assert.Equal("http://h/x", instances[0].Address);
            Assert.Equal(string.Empty, instances[0].ServiceAccount);
            Assert.Equal("S-1-5-20", instances[0].ServiceAccountSid);
            // On a type mismatch the input comes back as the same reference, unconverted.
            Assert.Same(wrongVersion, converter.Transform(null, wrongVersion));
            // One string among good objects keeps the whole array from converting.
            var mixed = new object[] { good, "http://h/y" };
            Assert.Same(mixed, converter.Transform(null, mixed));
        }

        [Fact]
        public void ServiceAnswersBecomeErrorRecordsWithTheirText()
        {
            var status = ReturnRecord.CreateRecord(ConfigurationStatus.InvalidPath);
            // OtherData on the status record becomes the error record's ErrorData.
            status.OtherData = new Dictionary<string, string> { { "Path", "/tmp/x" } };
            var record = new SdkErrorRecord(status, StringTable.ReturnCodeTable, StringTable.StatusCodeTable);

            // The id joins a fixed prefix with the status type's short name and its value.
            Assert.Equal("Obrotro.XDPowerShell.ConfigurationStatus.InvalidPath", record.FullyQualifiedErrorId);
            Assert.IsType<InvalidOperationException>(record.Exception);
            Assert.Equal("The path is not valid, or the file could not be read.", record.Exception.Message);
            Assert.Equal("/tmp/x", record.ErrorData["Path"]);

            // With the PermissionDenied category the exception is an UnauthorizedAccessException
            // instead of the default InvalidOperationException.
            var denied = new SdkErrorRecord(ReturnRecord.CreateRecord(ReturnCode.PermissionDenied), StringTable.ReturnCodeTable, StringTable.StatusCodeTable, ErrorCategory.PermissionDenied);
            Assert.IsType<UnauthorizedAccessException>(denied.Exception);
            Assert.Equal("Unable to authenticate the user for the operation.", denied.Exception.Message);

            // A return type that is in neither table gets the generic unknown text.
            var unknown = new SdkErrorRecord(new ReturnRecord { ReturnType = "Obrotro.Host.Sdk.HostStatus", ReturnValue = "NoHost" }, StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
            Assert.Equal("Unknown code.", unknown.Exception.Message);
        }
    }
}
