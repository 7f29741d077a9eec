/*
 * Tests the delegated admin SDK's shared pieces. These cover how a ReturnRecord becomes an
 * SdkErrorRecord through the shipped return-code and status tables, and how records compare and
 * count as success. They also cover how a Right splits its two arguments, how piped objects and
 * hashtables are converted for binding, and how written objects get local times. ErrorFor and
 * Instance are the two builders the tests reuse, and no state is shared between tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.DelegatedAdmin.Sdk;
using Obrotro.DelegatedAdmin.Sdk.Cmdlets.Registration.Commands;
using Obrotro.DelegatedAdmin.Sdk.Utility;
using Xunit;

namespace Obrotro.DelegatedAdmin.Sdk.Tests
{
    /// <summary>
    /// The rules the cmdlet groups rest on: error texts, return record matching, rights, argument conversions and
    /// the time conversion applied to every object written.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Passes both shipped tables to the constructor. The category defaults to
        /// InvalidOperation, which gives an InvalidOperationException.
        /// </summary>
        private static SdkErrorRecord ErrorFor(ReturnRecord record, ErrorCategory category = ErrorCategory.InvalidOperation)
        {
            return new SdkErrorRecord(record, StringTable.ReturnCodeTable, StringTable.StatusCodeTable, category);
        }

        [Fact]
        public void AServiceStatusGetsItsTextAndIdFromTheShippedStatusTable()
        {
            // A status value is looked up in the status table, and the id is the fixed prefix
            // followed by the enum's short type name and value.
            var error = ErrorFor(ReturnRecord.CreateRecord(DelegatedAdminStatus.LastFullAdmin));

            Assert.Equal("Removal of administrator would cause all full administrators to be removed.", error.Exception.Message);
            Assert.Equal("Obrotro.XDPowerShell.DelegatedAdminStatus.LastFullAdmin", error.FullyQualifiedErrorId);
            Assert.IsType<InvalidOperationException>(error.Exception);
        }

        [Fact]
        public void AReturnCodeTextIsFormattedWithItsItemsAndMissingItemsShowAsQuestionMarks()
        {
            var record = ReturnRecord.CreateRecord(ReturnCode.InvalidPortNumber);
            // With no format items, the placeholder in the text is filled with a question mark.
            Assert.Equal("Invalid port number ? specified", ErrorFor(record).Exception.Message);

            // One format item fills the placeholder, and OtherData passes through to ErrorData.
            record.FormatItems = new[] { "h:x" };
            record.OtherData = new Dictionary<string, string> { { "Server", "h" } };
            var error = ErrorFor(record);
            Assert.Equal("Invalid port number h:x specified", error.Exception.Message);
            Assert.Equal("h", error.ErrorData["Server"]);
        }

        [Fact]
        public void AnUnknownCodeFallsBackToTheUnknownTextAndPermissionDeniedIsUnauthorized()
        {
            var unknown = new ReturnRecord { ReturnType = "Obrotro.DelegatedAdmin.Sdk.ReturnCode", ReturnValue = "NoSuchCode" };
            // An unknown value of a known type gets the table's unknown entry exactly as it is
            // stored.
            Assert.Equal("__Unknown__", ErrorFor(unknown).Exception.Message);

            // Only with the PermissionDenied category is the exception an
            // UnauthorizedAccessException.
            var denied = ErrorFor(ReturnRecord.CreateRecord(ReturnCode.PermissionDenied), ErrorCategory.PermissionDenied);
            Assert.IsType<UnauthorizedAccessException>(denied.Exception);
            Assert.Equal("Permission denied", denied.Exception.Message);
        }

        [Fact]
        public void ALocalErrorIsNamedAfterItsReturnCode()
        {
            // A locally raised error has no record from the service. Its id uses the Status prefix
            // with the return code's name, and its category is NotSpecified.
            var error = SdkErrorRecord.CreateErrorRecord(new InvalidOperationException("x"), ReturnCode.InvalidParameterCombination);

            Assert.Equal("Obrotro.XDPowerShell.Status.InvalidParameterCombination", error.FullyQualifiedErrorId);
            Assert.Equal(ErrorCategory.NotSpecified, error.CategoryInfo.Category);
        }

        [Fact]
        public void OnlySuccessOfEitherTableCountsAsSuccess()
        {
            Assert.True(ReturnRecord.CreateRecord(ReturnCode.Success).IsSuccess);
            Assert.True(ReturnRecord.CreateRecord(DelegatedAdminStatus.Success).IsSuccess);
            // NoOp does not count as success.
            Assert.False(ReturnRecord.CreateRecord(ReturnCode.NoOp).IsSuccess);
            // Matching compares type as well as value, so a status never matches a return code,
            // even one of similar meaning.
            Assert.False(ReturnRecord.CreateRecord(DelegatedAdminStatus.RoleNotFound).Matches(ReturnCode.UnknownObject));
            Assert.True(ReturnRecord.CreateRecord(DelegatedAdminStatus.RoleNotFound).Matches(DelegatedAdminStatus.RoleNotFound));
        }

        [Fact]
        public void ARightTakesGuidsAsIdsAndAnythingElseAsNames()
        {
            var role = Guid.NewGuid();
            // The scope given as text becomes a name with an empty id, and the role given as a
            // guid string becomes an id with no name.
            var right = new Right("Sales", role.ToString());

            Assert.Equal("Sales", right.ScopeName);
            Assert.Equal(Guid.Empty, right.ScopeId);
            Assert.Equal(role, right.RoleId);
            Assert.Null(right.RoleName);
            // ToString gives the role, then a colon, then the scope, using the id where one was
            // parsed.
            Assert.Equal(role + ":Sales", right.ToString());
            // A null scope throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new Right(null, "Helpdesk"));
        }

        /// <summary>
        /// Builds a PSObject with instance properties of the types conversion accepts. Version is
        /// an int, and a null account leaves out the ServiceAccount property altogether.
        /// </summary>
        private static PSObject Instance(string account, int version = 1)
        {
            var o = new PSObject();
            o.Properties.Add(new PSNoteProperty("Address", "http://h/a"));
            o.Properties.Add(new PSNoteProperty("ServiceGroupUid", Guid.NewGuid()));
            o.Properties.Add(new PSNoteProperty("ServiceGroupName", "G"));
            o.Properties.Add(new PSNoteProperty("ServiceType", "Admin"));
            o.Properties.Add(new PSNoteProperty("Binding", "wcf"));
            o.Properties.Add(new PSNoteProperty("Version", version));
            o.Properties.Add(new PSNoteProperty("InterfaceType", "SDK"));
            if (account != null)
            {
                o.Properties.Add(new PSNoteProperty("ServiceAccount", account));
            }

            return o;
        }

        [Fact]
        public void ServiceInstanceConversionIsAllOrNothing()
        {
            var convert = new PSObjectToServiceInstanceConverterAttribute();

            // A missing SID property becomes an empty string, and missing metadata becomes an
            // empty collection.
            var converted = Assert.IsType<ServiceInstance[]>(convert.Transform(null, Instance("DOMAIN\\h$")));
            Assert.Equal("http://h/a", converted[0].Address);
            Assert.Equal("DOMAIN\\h$", converted[0].ServiceAccount);
            Assert.Equal(string.Empty, converted[0].ServiceAccountSid);
            Assert.Empty(converted[0].Metadata);

            // The second object has neither an account nor a SID property, so the whole array
            // comes back as the same reference, unconverted.
            var mixed = new[] { Instance("a"), Instance(null) };
            Assert.Same(mixed, convert.Transform(null, mixed));
            var wrongType = Instance("a", version: 0);
            // Version as a long instead of an int is a type mismatch.
            wrongType.Properties["Version"].Value = 1L;
            Assert.Same(wrongType, convert.Transform(null, wrongType));
            // An array that already holds ServiceInstance objects is returned as given.
            var typed = new object[] { new ServiceInstance() };
            Assert.Same(typed, convert.Transform(null, typed));
            var nullName = Instance("a");
            // A null property value also stops conversion.
            nullName.Properties["ServiceGroupName"].Value = null;
            Assert.Same(nullName, convert.Transform(null, nullName));
        }

        [Fact]
        public void MetadataMapsBecomeStringDictionaries()
        {
            // Only a hashtable converts, and a string in pair form gives null.
            var map = PSObjectToStringDictionaryConverter.Convert(new PSObject(new Hashtable { { "Owner", "Ops" } }));

            Assert.Equal("Ops", map["Owner"]);
            Assert.Null(PSObjectToStringDictionaryConverter.Convert(new PSObject("Owner=Ops")));
        }

        [Fact]
        public void WrittenObjectsHaveTheirTimesTurnedLocal()
        {
            var utc = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            var service = new Service { LastStartTime = utc, ActiveSiteServices = new[] { "Admin" } };

            // ToLocalTime returns the objects to write. The first one is the service, with its
            // times turned local and its other properties unchanged.
            var result = (Service)TimeConversion.ToLocalTime(service)[0];

            Assert.Equal(DateTimeKind.Local, result.LastStartTime.Kind);
            Assert.Equal(utc.ToLocalTime(), result.LastStartTime);
            Assert.Equal(new[] { "Admin" }, result.ActiveSiteServices);
        }
    }
}
