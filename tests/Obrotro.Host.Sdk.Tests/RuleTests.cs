/*
 * Checks the static helpers that split, escape and translate hypervisor drive paths, and how
 * service return records become PowerShell error records with their text taken from the string
 * tables. It also covers the conversion of version-one records and the argument transformation
 * attributes that turn piped objects into paths or pass them on for ordinary binding.
 */
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.Host.Sdk.Cmdlets.Utility;
using Obrotro.Host.Sdk.Utility;
using Obrotro.HostingUnitService.Sdk.Commands;
using Xunit;

namespace Obrotro.Host.Sdk.Tests
{
    /// <summary>
    /// The path rules of the hypervisor drive and the error texts the cmdlets report.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void EscapedSeparatorsStayInsideANameAndEmptyPiecesAreDropped()
        {
            // "\a`\b\\c\" split on '\': the backtick keeps "a`\b" together, and the empty pieces
            // from the leading, doubled and trailing separators are dropped, leaving two names.
            Assert.Equal(new[] { "a`\\b", "c" }, ProviderHelper.EscapeAwareSplit("\\a`\\b\\\\c\\", '\\'));
            // Only the unescaped '/' becomes '\'; the "`/" keeps its slash.
            Assert.Equal("x\\y`/z", ProviderHelper.EscapeAwareReplace("x/y`/z", '/', '\\'));
        }

        [Fact]
        public void DrivePathsSplitInEitherSeparatorAndGiveTheHypervisorPath()
        {
            // Mixed '/' and '\' both split, and the drive prefix is removed first.
            Assert.Equal(new[] { "Connections", "Conn1", "dc.datacenter" }, ProviderHelper.StripDriveAndSplitPath("XDHyp:/Connections/Conn1\\dc.datacenter", "XDHyp:\\"));
            // The container and connection pieces are dropped and the rest is joined with '/'
            // under a leading '/'; with nothing left, as in the next line, the result is "/".
            Assert.Equal("/dc.datacenter/vm1.vm", ProviderHelper.ExtractHypervisorPath("XDHyp:\\Connections\\Conn1\\dc.datacenter\\vm1.vm", "XDHyp:\\"));
            Assert.Equal("/", ProviderHelper.ExtractHypervisorPath("XDHyp:\\Connections\\Conn1", "XDHyp:\\"));
        }

        [Fact]
        public void HypervisorEscapesAndPowerShellEscapesMapBothWays()
        {
            // Each XML numeric character reference becomes the backtick-escaped character in
            // PowerShell form, and HclEscapeName reverses it.
            Assert.Equal("a`/b`\\c`&d", ProviderHelper.PowerShellEscapeName("a&#047;b&#092;c&#038;d"));
            Assert.Equal("a&#047;b&#092;c&#038;d", ProviderHelper.HclEscapeName("a`/b`\\c`&d"));
        }

        [Fact]
        public void ServiceRecordsBecomeErrorsWithTheirTableText()
        {
            // Built from a status enum value, so the error id and text come from the status table.
            var status = new SdkErrorRecord(ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionObjectNotFound), StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
            var code = new SdkErrorRecord(new ReturnRecord { ReturnType = "Obrotro.Fma.Sdk.ServiceCore.ReturnCode", ReturnValue = "DatabaseError", OtherData = new Dictionary<string, string> { { "Sql", "1205" } } },
                StringTable.ReturnCodeTable, StringTable.StatusCodeTable);
            // A status value the table does not know.
            var unknown = new SdkErrorRecord(new ReturnRecord { ReturnType = "Obrotro.Host.Sdk.HostStatus", ReturnValue = "NoSuchStatus", FormatItems = new[] { "x" } },
                StringTable.ReturnCodeTable, StringTable.StatusCodeTable);

            // The error id takes the "Obrotro.XDPowerShell." prefix followed by the status type
            // and value.
            Assert.Equal("Obrotro.XDPowerShell.HostStatus.HypervisorConnectionObjectNotFound", status.FullyQualifiedErrorId);
            Assert.Equal(StringTable.StatusCodes.GetString("HypervisorConnectionObjectNotFound"), status.Exception.Message);
            Assert.Equal("Database error.", code.Exception.Message);
            // The record's OtherData is carried over into ErrorData.
            Assert.Equal("1205", code.ErrorData["Sql"]);
            // An unknown value falls back to the generic text instead of throwing.
            Assert.Equal("Unknown code.", unknown.Exception.Message);
        }

        [Fact]
        public void AVersionOneRecordConvertsToTheCurrentReturnCode()
        {
            var v1 = new V1.ReturnRecord { ReturnType = "Obrotro.XDInterServiceTypes.ReturnCode", ReturnValue = "Success" };

            // The old return type name converts to the current ReturnCode type and keeps the
            // Success value.
            Assert.True(V1.ReturnRecord.ConvertToV2(v1).IsSuccess);
            Assert.Equal("Obrotro.Fma.Sdk.ServiceCore.ReturnCode", V1.ReturnRecord.ConvertToV2(v1).ReturnType);
        }

        [Fact]
        public void APipedDriveItemGivesItsPathToLiteralPath()
        {
            var unit = new PSObject(new HostingUnit { HostingUnitName = "Unit1" });
            // The provider-qualified path a drive item carries when it is piped.
            unit.Properties.Add(new PSNoteProperty("PSPath", "Obrotro.Host.Sdk\\Obrotro.Hypervisor::XDHyp:\\HostingUnits\\Unit1"));
            var plugin = new PSObject(new HypervisorPlugin());
            plugin.Properties.Add(new PSNoteProperty("PSPath", "elsewhere"));
            var transform = new PSObjectToLiteralPathAttribute();

            // A hosting unit under the drive is replaced by its PSPath string.
            Assert.Equal("Obrotro.Host.Sdk\\Obrotro.Hypervisor::XDHyp:\\HostingUnits\\Unit1", transform.Transform(null, unit));
            // The plugin, whose PSPath lies outside the drive, comes back as the same object.
            Assert.Same(plugin, transform.Transform(null, plugin));
        }

        [Fact]
        public void APipedObjectWithANullPropertyIsLeftForBinding()
        {
            var unit = new PSObject(new HostingUnit { HostingUnitName = "Unit1" });
            var connection = new PSObject(new HypervisorConnection { HypervisorConnectionName = "Conn1" });

            // Only the name is set and the other properties stay null; the objects are returned
            // unchanged for ordinary parameter binding.
            Assert.Same(unit, new PSObjectToHostingUnitAttribute().Transform(null, unit));
            Assert.Same(connection, new PSObjectToHypervisorConnectionAttribute().Transform(null, connection));
        }

        [Fact]
        public void MetadataMapsComeFromHashtablesAndOtherObjectsAreRefused()
        {
            // A Hashtable becomes a string map, while a plain string is not parsed and gives null.
            var map = PSObjectToStringDictionaryConverter.Convert(new PSObject(new Hashtable { { "Owner", "Sales" } }));

            Assert.Equal("Sales", map["Owner"]);
            Assert.Null(PSObjectToStringDictionaryConverter.Convert(new PSObject("Owner=Sales")));
        }
    }
}
