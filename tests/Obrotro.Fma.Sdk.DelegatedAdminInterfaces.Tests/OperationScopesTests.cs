/*
 * Checks how OperationScopes decides access from a list of allowed scope ids and a list of
 * rejected ones. A null allowed list stands for the all-scope grant, an empty one grants nothing,
 * and a rejected scope overrides the grant. The tests contrast CheckPermission, which passes when
 * any given scope is allowed, with CheckAllScopesPermitted, which needs every given scope allowed.
 * They also check the access summary methods and the ToString text.
 */
using System;
using Obrotro.Fma.Sdk.DelegatedAdminInterfaces;
using Xunit;

namespace Obrotro.Fma.Sdk.DelegatedAdminInterfaces.Tests
{
    public class OperationScopesTests
    {
        /// <summary>
        /// New random ids on each run, so no assertion depends on particular values.
        /// </summary>
        private static readonly Guid A = Guid.NewGuid();
        private static readonly Guid B = Guid.NewGuid();

        [Fact]
        public void AnyAllowedScopeIsEnoughForCheckPermissionButCheckAllNeedsEveryOne()
        {
            var scopes = new OperationScopes("Op", new[] { A }, null);

            // A alone is allowed, so [A, B] passes the any-scope check but fails the every-scope
            // check.
            Assert.True(scopes.CheckPermission(new[] { A, B }));
            Assert.False(scopes.CheckAllScopesPermitted(new[] { A, B }));
            Assert.True(scopes.CheckAllScopesPermitted(new[] { A }));
            Assert.False(scopes.CheckPermission((Guid?)B));
            Assert.True(scopes.HasLimitedAccess());
        }

        [Fact]
        public void ARejectedScopeWinsOverTheAllScopeGrant()
        {
            // Null allowed with A rejected: every scope but A passes.
            var scopes = new OperationScopes("Op", null, new[] { A });

            Assert.False(scopes.CheckPermission((Guid?)A));
            Assert.True(scopes.CheckPermission((Guid?)B));
            // One rejected scope in a list fails the whole check, even though B passes on its own.
            Assert.False(scopes.CheckPermission(new[] { A, B }));
            Assert.False(scopes.HasFullAccess());
            Assert.True(scopes.HasLimitedAccess());
            // Once anything is rejected, neither full nor unrestricted access holds.
            Assert.False(scopes.CheckUnrestrictedAccess());
        }

        [Fact]
        public void WithoutNamedScopesOnlyTheAllScopeMarkerPasses()
        {
            var limited = new OperationScopes("Op", new[] { A }, null);
            var unrestricted = OperationScopes.UnrestrictedAccess();

            // With a limited grant, no scopes at all (a null list, a null scope or an empty list)
            // is refused; only the unrestricted object passes with none.
            Assert.False(limited.CheckPermission((Guid[])null));
            Assert.False(limited.CheckPermission((Guid?)null));
            Assert.False(limited.CheckAllScopesPermitted(new Guid[0]));
            Assert.True(unrestricted.CheckPermission((Guid[])null));
            Assert.True(unrestricted.CheckAllScopesPermitted(new Guid[0]));
            Assert.True(unrestricted.HasFullAccess());
        }

        [Fact]
        public void NoAccessAndAnEmptyAllowedListRefuseEverything()
        {
            var none = OperationScopes.NoAccess("Op");
            // An empty allowed array counts as no permissions, just like NoAccess.
            var empty = new OperationScopes("Op", new Guid[0], null);

            Assert.False(none.CheckPermission(new[] { A }));
            Assert.False(none.CheckAllScopesPermitted(new[] { A }));
            Assert.True(none.HasNoPermissions());
            Assert.False(none.HasFullAccess());
            Assert.False(none.CheckUnrestrictedAccess());
            Assert.Equal("Operation:'Op';NoPermissions", none.ToString());
            Assert.True(empty.HasNoPermissions());
            Assert.False(empty.CheckPermission(new[] { A }));
        }

        [Fact]
        public void DemandPermissionNamesTheRefusedOperation()
        {
            var scopes = new OperationScopes("New-Thing", new[] { A }, null);

            // Accepts ScopeReference objects as well as bare ids, and returns quietly when the
            // scope is allowed.
            scopes.DemandPermission(new[] { new ScopeReference(A, "a") });
            var error = Assert.Throws<UnauthorizedAccessException>(() => scopes.DemandPermission(new[] { B }));
            // The refusal message names the operation, "New-Thing", so the denied call can be
            // traced.
            Assert.Contains("New-Thing", error.Message);
        }

        [Fact]
        public void ToStringListsAllowedAndRejectedScopes()
        {
            // A null allowed list prints as "[AllScope]", and the lists are comma-joined with no
            // spaces.
            Assert.Equal("Operation:'Op';AllowedScopes:[[AllScope]];RejectedScopes:[" + A + "]", new OperationScopes("Op", null, new[] { A }).ToString());
            Assert.Equal("Operation:'Op';AllowedScopes:[" + A + "," + B + "];RejectedScopes:[]", new OperationScopes("Op", new[] { A, B }, null).ToString());
        }
    }
}
