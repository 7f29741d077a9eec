using System.IO;
using System.Linq;
using Xunit;

namespace Obrotro.Broker.Admin.SDK.Tests
{
    /// <summary>
    /// One test per cmdlet group against the stand-in broker admin service: create or add, get with a
    /// filter, set, remove, and a mistake the code checks, giving its error record.
    /// </summary>
    [Collection("Service")]
    public class CmdletGroupTests
    {
        /// <summary>
        /// The Service handed in by xUnit for the "Service" collection; every command in this class
        /// runs through it.
        /// </summary>
        private readonly Service service;

        public CmdletGroupTests(Service service)
        {
            this.service = service;
        }

        private void AssertFails(string command, string errorId)
        {
            // A FullyQualifiedErrorId is the error id, a comma, then the command's context, so the
            // comma stops a shorter id from matching a longer one. For example, "UnknownObject"
            // matches "Obrotro.XDPowerShell.Broker.UnknownObject,…" but not
            // "…UnknownObjectType,…".
            Assert.StartsWith("Obrotro.XDPowerShell.Broker." + errorId + ",", this.service.Fail(command).FullyQualifiedErrorId);
        }

        [Fact]
        public void Tags()
        {
            // Two tags are made so that the wildcard 'tag-r*' on the next line has one tag to keep
            // (tag-red) and one to leave out (tag-blue).
            this.service.Run("New-BrokerTag -Name tag-red -Description first | Out-Null; New-BrokerTag -Name tag-blue | Out-Null");
            Assert.Equal(new[] { "tag-red" }, this.service.Strings("(Get-BrokerTag -Name 'tag-r*').Name"));
            Assert.Equal("changed", this.service.Strings("(Set-BrokerTag -Name tag-red -Description changed -PassThru).Description").Single());
            Assert.Equal("tag-green", this.service.Strings("(Rename-BrokerTag -Name tag-blue -NewName tag-green -PassThru).Name").Single());
            // Tagging dg1 gives tag-red one tagged desktop group and one tagged object in all, so
            // the usage line reads "1 1".
            Assert.Equal("1 1", this.service.Strings("Add-BrokerTag -Name tag-red -DesktopGroup dg1; Get-BrokerTagUsage -TagName tag-red | % { \"$($_.TaggedDesktopGroups) $($_.TotalTaggedObjects)\" }").Single());
            Assert.Equal("ops", this.service.Strings("Set-BrokerTagMetadata -TagName tag-green -Name owner -Value ops; (Get-BrokerTag -Name tag-green).MetadataMap['owner']").Single());
            this.service.Run("Remove-BrokerTag -Name tag-green");
            Assert.Empty(this.service.Run("Get-BrokerTag -Name tag-green"));
            // tag-red still exists at this point, because only tag-green was removed, so creating
            // it again is a duplicate.
            this.AssertFails("New-BrokerTag -Name tag-red", "DuplicateObject");
        }

        [Fact]
        public void Machines()
        {
            var machine = this.service.Run("New-BrokerMachine -CatalogUid 1 -MachineName 'DOM\\m1'").Single();
            // The new machine reports the name of the catalog whose Uid it was given, which is
            // cat1 for Uid 1.
            Assert.Equal("cat1", machine.Properties["CatalogName"].Value);
            this.service.Run("Add-BrokerMachine -MachineName 'DOM\\m1' -DesktopGroup dg1; Set-BrokerMachine -MachineName 'DOM\\m1' -PublishedName pub1");
            Assert.Equal("pub1", this.service.Strings("(Get-BrokerMachine -DesktopGroupName dg1 -MachineName 'DOM\\m*').PublishedName").Single());
            this.service.Run("Set-BrokerMachineMaintenanceMode -InputObject 'DOM\\m1' -MaintenanceMode $true");
            Assert.Equal("DOM\\m1", this.service.Strings("(Get-BrokerMachine -InMaintenanceMode $true).MachineName").Single());
            this.AssertFails("Set-BrokerMachineCatalog -InputObject 'DOM\\m1' -CatalogUid 99", "UnknownObject");
            // The refused move to catalog 99 must leave the machine in catalog 1.
            Assert.Equal("1", this.service.Strings("(Get-BrokerMachine -MachineName 'DOM\\m1').CatalogUid").Single());
            // The machine is first taken out of dg1 and then removed with -Force.
            this.service.Run("Remove-BrokerMachine -MachineName 'DOM\\m1' -DesktopGroup dg1; Remove-BrokerMachine -MachineName 'DOM\\m1' -Force");
            Assert.Empty(this.service.Run("Get-BrokerMachine -MachineName 'DOM\\m1'"));
            this.AssertFails("New-BrokerMachine -CatalogUid 99 -MachineName 'DOM\\m2'", "UnknownObject");
        }

        [Fact]
        public void CatalogRebootSchedules()
        {
            // The schedule is created by catalog name and reports that catalog's Uid, so cat1
            // resolves to 1.
            Assert.Equal("1", this.service.Strings("(New-BrokerCatalogRebootSchedule -CatalogName cat1 -Name rs1 -RebootDuration 60 -StartDate 2030-01-01 -StartTime 01:00).CatalogUid").Single());
            this.service.Run("Set-BrokerCatalogRebootSchedule -Name rs1 -RebootDuration 30");
            // The filter only matches because the Set call above lowered the duration from 60 to
            // 30, below 45.
            Assert.Equal("30", this.service.Strings("(Get-BrokerCatalogRebootSchedule -Filter { RebootDuration -lt 45 }).RebootDuration").Single());
            this.service.Run("Remove-BrokerCatalogRebootSchedule -Name rs1");
            Assert.Empty(this.service.Run("Get-BrokerCatalogRebootSchedule -Name rs1"));
            this.AssertFails("New-BrokerCatalogRebootSchedule -CatalogName nosuch -Name rs2 -RebootDuration 60 -StartDate 2030-01-01 -StartTime 01:00", "UnknownObject");
        }

        [Fact]
        public void SessionsAndDesktopGroups()
        {
            Assert.Equal("dg1", this.service.Strings("(Get-BrokerDesktopGroup -PublishedName Desk*).Name").Single());
            // The session found by user name is piped into Set-BrokerSession, and -PassThru
            // returns it with Hidden now set.
            Assert.Equal("True", this.service.Strings("(Get-BrokerSession -UserName 'DOM\\ann' | Set-BrokerSession -Hidden $true -PassThru).Hidden").Single());
            Assert.Equal("v", this.service.Strings("Get-BrokerSession | Set-BrokerSessionMetadata -Name k -Value v; (Get-BrokerSession).MetadataMap['k']").Single());
            // Two statuses are expected in order: the status after starting the recording, then
            // the status after stopping it for DOM\ann.
            Assert.Equal(new[] { "SessionBeingRecorded", "SessionNotRecorded" }, this.service.Strings(
                "Get-BrokerSession | Start-BrokerSessionRecording; Get-BrokerSession | Get-BrokerSessionRecordingStatus; " +
                "Stop-BrokerSessionRecording -User 'DOM\\ann'; Get-BrokerSession | Get-BrokerSessionRecordingStatus"));
            // The metadata name nosuch was never set on the session, so removing it is refused.
            this.AssertFails("Remove-BrokerSessionMetadata -InputObject (Get-BrokerSession) -Name nosuch", "UnknownObject");
            this.AssertFails("Set-BrokerSession -SessionKey ([guid]::NewGuid()) -Hidden $true", "UnknownObject");
        }

        [Fact]
        public void ApplicationsFoldersAndUsers()
        {
            // An admin folder's Name is its full path with a trailing backslash, so f2 under f1
            // reads "f1\f2\".
            Assert.Equal("f1\\f2\\", this.service.Strings("New-BrokerAdminFolder -FolderName f1 | Out-Null; (New-BrokerAdminFolder -FolderName f2 -ParentFolder 'f1\\').Name").Single());
            this.service.Run("Add-BrokerUser -Name 'DOM\\bob' -Application Notepad");
            Assert.Equal("DOM\\bob", this.service.Strings("(Get-BrokerUser -ApplicationUid (Get-BrokerApplication -Name Notepad).Uid).Name").Single());
            this.service.Run("Remove-BrokerUser -Name 'DOM\\bob' -Application Notepad");
            Assert.Empty(this.service.Run("Get-BrokerUser -ApplicationUid (Get-BrokerApplication -Name Notepad).Uid"));
            // After this call the application's associated desktop group Uids read "2", the same
            // Uid that PolicyRules uses for dg1.
            Assert.Equal("2", this.service.Strings("Add-BrokerApplication -Name Notepad -DesktopGroup dg1; (Get-BrokerApplication -Name Notepad).AssociatedDesktopGroupUids").Single());
            Assert.Equal("Notepad", this.service.Strings("(Get-BrokerResource -User 'DOM\\ann').Name").Single());
            // Moving into 'f1\' and renaming at once gives the group the path "f1\ag2".
            Assert.Equal("f1\\ag2", this.service.Strings("(Move-BrokerApplicationGroup -Name ag1 -Destination 'f1\\' -NewName ag2 -PassThru).Name").Single());
            this.AssertFails("New-BrokerAdminFolder -FolderName 'a/b'", "InvalidLeafName");
        }

        [Fact]
        public void PolicyRules()
        {
            this.service.Run("New-BrokerAccessPolicyRule -Name apr1 -DesktopGroupUid 2 -IncludedUsers 'DOM\\ann' | Out-Null");
            // Adding DOM\cy keeps DOM\ann, who was included at creation, so both names come back
            // in this order.
            Assert.Equal(new[] { "DOM\\ann", "DOM\\cy" }, this.service.Strings("(Set-BrokerAccessPolicyRule -Name apr1 -AddIncludedUsers 'DOM\\cy' -PassThru).IncludedUsers.Name"));
            Assert.Equal("apr1", this.service.Strings("(Get-BrokerAccessPolicyRule -DesktopGroupUid 2).Name").Single());
            this.service.Run("Remove-BrokerAccessPolicyRule -Name apr1");
            Assert.Empty(this.service.Run("Get-BrokerAccessPolicyRule -Name apr1"));
            // A rule can also name its desktop group with -IncludedDesktopGroups instead of a Uid.
            Assert.Equal("apr3", this.service.Strings("(New-BrokerAccessPolicyRule -Name apr3 -IncludedDesktopGroups dg1).Name").Single());
            this.AssertFails("New-BrokerAccessPolicyRule -Name apr2 -DesktopGroupUid 77", "UnknownObject");
        }

        [Fact]
        public void GpoPoliciesAndSettings()
        {
            // The policy set, the policy and the setting are built in one script, because each
            // command needs the Guid that the one before it returns.
            this.service.Run("$s = New-BrokerGpoPolicySet -Name set1; $p = New-BrokerGpoPolicy -PolicySetGuid $s.PolicySetGuid -Name pol1; " +
                "New-BrokerGpoSetting -PolicyGuid $p.PolicyGuid -SettingName s1 -SettingValue v1 | Out-Null");
            Assert.Equal("v1", this.service.Strings("(Get-BrokerGpoSetting -SettingName s1).SettingValue").Single());
            this.service.Run("Set-BrokerGpoPolicy -Name pol1 -Description described");
            Assert.Equal("described", this.service.Strings("(Get-BrokerGpoPolicy -Name pol1).Description").Single());
            // A second policy in set1 holds a StorefrontAccountsList setting. The set's blob is
            // updated, exported with Export-BrokerDesktopPolicy and decoded again. The Name read
            // back is "sf1", the text before the first semicolon of the setting's value.
            Assert.Equal("sf1", this.service.Strings("$s = Get-BrokerGpoPolicySet -Name set1; $p = New-BrokerGpoPolicy -PolicySetGuid $s.PolicySetGuid -Name Unfiltered; " +
                "New-BrokerGpoSetting -PolicyGuid $p.PolicyGuid -SettingName StorefrontAccountsList -SettingValue '[\"sf1;https://sf1/x;On;d\"]' | Out-Null; " +
                "Update-BrokerGpoPolicySetBlob -PolicySetGuid $s.PolicySetGuid; (Get-BrokerStorefrontAddress -ByteArray (Export-BrokerDesktopPolicy -PolicySetGuid $s.PolicySetGuid)).Name").Single());
            Assert.Equal("v2", this.service.Strings("Get-BrokerGpoSetting -SettingName s1 | Set-BrokerGpoSetting -SettingValue v2; (Get-BrokerGpoSetting -SettingName s1).SettingValue").Single());
            // Only the Unfiltered policy is given in the priority list of the copy set2. Sorting
            // by priority must then put it before pol1.
            Assert.Equal(new[] { "Unfiltered", "pol1" }, this.service.Strings("$c = Copy-BrokerGpoPolicySet -PolicySetGuid (Get-BrokerGpoPolicySet -Name set1).PolicySetGuid -Name set2; " +
                "Set-BrokerGpoPolicyPriorities -PolicySetGuid $c.PolicySetGuid -PolicyGuids (Get-BrokerGpoPolicy -PolicySetGuid $c.PolicySetGuid -Name Unfiltered).PolicyGuid; " +
                "(Get-BrokerGpoPolicy -PolicySetGuid $c.PolicySetGuid -SortBy Priority).Name"));
            Assert.Empty(this.service.Run("Get-BrokerGpoSetting -SettingName s1 | Remove-BrokerGpoSetting; Get-BrokerGpoSetting -SettingName s1"));
            this.service.Run("Get-BrokerGpoPolicy -Name pol1 | Remove-BrokerGpoPolicy");
            Assert.Empty(this.service.Run("Get-BrokerGpoPolicy -Name pol1"));
            // A fresh random Guid matches no policy set, so the new policy has nowhere to go.
            this.AssertFails("New-BrokerGpoPolicy -PolicySetGuid ([guid]::NewGuid()) -Name pol2", "UnknownObject");
        }

        [Fact]
        public void IconsAndHypervisorConnections()
        {
            var file = Path.Combine(Path.GetTempPath(), "broker-test.ico");
            // The icon is written to a temporary file because Get-BrokerIcon reads it by file
            // name.
            File.WriteAllBytes(file, Icon16x16());
            // IconFormats reads "width x height x bits per pixel", which is 16x16x32 for the icon
            // that Icon16x16 builds.
            Assert.Equal("16x16x32", this.service.Strings("(Get-BrokerIcon -FileName '" + file + "').IconFormats").Single());
            // The encoded data read from the file is stored as a new icon, and the Uid it gets is
            // used for the removal below.
            var uid = this.service.Strings("(New-BrokerIcon -EncodedIconData (Get-BrokerIcon -FileName '" + file + "').EncodedIconData).Uid").Single();
            this.service.Run("Get-BrokerIcon -Uid " + uid + " | Remove-BrokerIcon");
            Assert.Empty(this.service.Run("Get-BrokerIcon -Uid " + uid));
            Assert.Equal("True", this.service.Strings("(Get-BrokerHypervisorConnectionStatus).HypervisorConnectionUid -eq (Get-BrokerHypervisorConnection -Name hyp1).Uid").Single());
            Assert.Equal("v", this.service.Strings("(Set-BrokerHypervisorConnectionMetadata -HypervisorConnectionName hyp1 -Name k -Value v -PassThru).MetadataMap['k']").Single());
            this.AssertFails("Set-BrokerHypervisorConnectionMetadata -HypervisorConnectionName nosuch -Name k -Value v", "UnknownObject");
        }

        [Fact]
        public void IconsAreReadFromTheIconGroupsOfAProgramFile()
        {
            // The Windows program of the PowerShell tool this repository restores (.config/dotnet-tools.json).
            var packages = System.Environment.GetEnvironmentVariable("NUGET_PACKAGES")
                ?? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), ".nuget", "packages");
            // The path is built from the NuGet package folder, which is NUGET_PACKAGES or else
            // ~/.nuget/packages, then the package name, version 7.6.10, net10.0 and the win
            // runtime folder.
            var program = Path.Combine(packages, "powershell", "7.6.10", "tools", "net10.0", "any", "win", "pwsh.exe");

            var formats = this.service.Strings("(Get-BrokerIcon -FileName '" + program + "').IconFormats");

            // The program's icon groups must give at least the largest (256x256) and the smallest
            // (16x16) 32-bit formats.
            Assert.Contains("256x256x32", formats);
            Assert.Contains("16x16x32", formats);
        }

        [Fact]
        public void ConfigurationDatabaseAndServiceStatus()
        {
            // The test expects the service to start with no database connection set.
            Assert.Equal("DBUnconfigured", this.service.Strings("(Get-BrokerServiceStatus).ServiceStatus").Single());
            Assert.Equal("OK", this.service.Strings("(Set-BrokerDBConnection -DBConnection 'Server=db;Database=site').ServiceStatus").Single());
            Assert.Equal("Server=db;Database=site", this.service.Strings("Get-BrokerDBConnection").Single());
            Assert.Equal("OK", this.service.Strings("(Get-BrokerServiceStatus).ServiceStatus").Single());
            Assert.Equal("True", this.service.Strings("Set-BrokerSite -TrustRequestsSentToTheXmlServicePort $true; (Get-BrokerSite).TrustRequestsSentToTheXmlServicePort").Single());
            // The configuration is exported while tag-kept exists. The tag is then removed and the
            // configuration applied again, which must restore the tag.
            Assert.Equal("tag-kept", this.service.Strings("New-BrokerTag -Name tag-kept | Out-Null; $c = Export-BrokerConfiguration; Remove-BrokerTag -Name tag-kept; " +
                "Set-BrokerConfiguration -Configuration $c; (Get-BrokerTag -Name tag-kept).Name").Single());
            // Version 99.0 is refused. The @() makes Count 0 when nothing is returned, 2>$null
            // keeps the error out of the output while -ErrorVariable still holds it, and the
            // -replace cuts the id at its first comma.
            Assert.Equal("0 Obrotro.XDPowerShell.Broker.InvalidArgument", this.service.Strings("$o = @(Export-BrokerConfiguration -TargetBrokerVersion 99.0 -ErrorAction Continue -ErrorVariable e 2>$null); " +
                "\"$($o.Count) $($e.FullyQualifiedErrorId -replace ',.*')\"").Single());
            Assert.Equal("Server=localhost;Database=LocalDb", this.service.Strings("New-BrokerImportDb | Out-Null; Rename-BrokerImportDb").Single());
            // Test-BrokerDBConnection refuses the string 'nonsense' as an invalid connection
            // string.
            this.AssertFails("Test-BrokerDBConnection -DBConnection 'nonsense'", "InvalidConnectionString");
        }

        [Fact]
        public void RebootCyclesAndMachineCommands()
        {
            // A cycle started on cat1 reads Active. The next line stops it through the pipeline
            // and expects Canceled.
            Assert.Equal("cat1 Active", this.service.Strings("Start-BrokerRebootCycle -InputObject cat1 -RebootDuration 30 | Out-Null; Get-BrokerRebootCycle -CatalogName cat1 | % { $_.CatalogName + ' ' + $_.State }").Single());
            Assert.Equal("Canceled", this.service.Strings("Get-BrokerRebootCycle -CatalogName cat1 | Stop-BrokerRebootCycle; (Get-BrokerRebootCycle -CatalogName cat1).State").Single());
            // -Synchronous makes the command's Status come back from this call, and "Sent" is
            // expected.
            Assert.Equal("Sent", this.service.Strings("$m = New-BrokerMachine -CatalogUid 1 -MachineName 'DOM\\mc'; (New-BrokerMachineCommand -Synchronous -MachineUid $m.Uid -Category c -CommandName Ping).Status").Single());
            Assert.Equal("DOM\\mc", this.service.Strings("(Get-BrokerMachineCommand -CommandName Ping).MachineName").Single());
            Assert.Equal("NotConnected", this.service.Strings("Test-BrokerLicenseServer -ComputerName lic1").Single());
            this.AssertFails("Start-BrokerCatalogAnalysis -InputObject nosuch", "UnknownObject");
        }

        [Fact]
        public void WithoutAnAddressTheLastServerIsUsedAgain()
        {
            // This goes through Module rather than the service. The first command names the server
            // with -AdminAddress and the second names none, so Get-BrokerTag has to reach the same
            // port again.
            var names = Module.Strings("New-BrokerTag -AdminAddress 127.0.0.1:" + this.service.Port + " -Name tag-last | Out-Null; (Get-BrokerTag -Name tag-last).Name");

            Assert.Equal(new[] { "tag-last" }, names);
        }

        [Fact]
        public void CallsWithoutAValidTrustTokenAreDenied()
        {
            // 'a.b.c' has the shape of a token of three dotted parts but is not a valid one, so
            // the call must be denied.
            this.AssertFails("Get-BrokerTag -BearerToken 'a.b.c'", "AccessDenied");
        }

        internal static byte[] Icon16x16()
        {
            // The image is a 40-byte BITMAPINFOHEADER, then 16×16 pixels of 4 bytes each (1024),
            // then the AND mask. Each of the mask's 16 rows holds 16 bits padded to 4 bytes (64),
            // so the image takes 1128 bytes.
            var image = new byte[40 + (16 * 16 * 4) + (4 * 16)];
            System.BitConverter.GetBytes(40).CopyTo(image, 0);
            System.BitConverter.GetBytes(16).CopyTo(image, 4);
            // In an icon the bitmap height counts both the colour rows and the mask rows, so it is
            // 2×16 = 32.
            System.BitConverter.GetBytes(32).CopyTo(image, 8);
            System.BitConverter.GetBytes((short)1).CopyTo(image, 12);
            System.BitConverter.GetBytes((short)32).CopyTo(image, 14);
            var icon = new byte[22 + image.Length];
            // This is the 6-byte ICO header (reserved 0, type 1 for icon, 1 image) followed by the
            // start of its 16-byte directory entry: 16×16, no palette, 1 plane, 32 bits.
            new byte[] { 0, 0, 1, 0, 1, 0, 16, 16, 0, 0, 1, 0, 32, 0 }.CopyTo(icon, 0);
            // The directory entry ends with the image's size (1128) at offset 14 and its offset
            // (22, right after the header and entry) at offset 18, so the whole file is 1150
            // bytes.
            System.BitConverter.GetBytes(image.Length).CopyTo(icon, 14);
            System.BitConverter.GetBytes(22).CopyTo(icon, 18);
            image.CopyTo(icon, 22);
            return icon;
        }
    }
}
