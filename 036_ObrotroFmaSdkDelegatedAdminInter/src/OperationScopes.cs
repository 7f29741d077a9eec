using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Obrotro.Fma.Sdk.DelegatedAdminInterfaces
{
    /// <summary>
    ///     A class written for use in <see cref="IDelegatedAdminProvider.DemandScopePermissionsOperationScopes"/> and
    ///     <see cref="IDelegatedAdminProvider.CheckScopePermissionsOperationScopes(string)"/>
    /// </summary>
    public sealed class OperationScopes
    {
        /// <summary>
        /// Guid.Empty in AllowedScopes means every scope is allowed; in RejectedScopes it is only
        /// printed as "[AllScope]" by ToString.
        /// </summary>
        private readonly Guid allScopeId = Guid.Empty;


        public OperationScopes(string operation, Guid[] allowedScopes, Guid[] rejectedScopes)
        {
            Operation = operation;
            // A null allowed list becomes the all-scope marker, so null means unrestricted, while
            // an empty array means nothing is allowed.
            AllowedScopes = new ReadOnlyCollection<Guid>(allowedScopes ?? new[] { allScopeId });
            // A null rejected list means no scope is rejected.
            RejectedScopes = new ReadOnlyCollection<Guid>(rejectedScopes ?? Array.Empty<Guid>());
        }

        public static OperationScopes UnrestrictedAccess()
        {
            // Empty operation name with both lists null gives the all-scope marker and no
            // rejections, so HasFullAccess is true.
            return new OperationScopes(string.Empty, null, null);
        }

        public static OperationScopes NoAccess(string operation)
        {
            // The flag overrides the lists, which still hold the all-scope marker; every check
            // method tests the flag first.
            return new OperationScopes(operation, null, null) {NoAccessPermissions = true};
        }

        public string Operation { get; private set; }

        public ReadOnlyCollection<Guid> AllowedScopes { get; private set; }

        public ReadOnlyCollection<Guid> RejectedScopes { get; private set; }

        private bool NoAccessPermissions { get; set; }

        /// <summary>
        ///     Determines if the current user has unrestricted permission to an operation
        /// </summary>
        public bool CheckUnrestrictedAccess()
        {
            // Like HasFullAccess this honours NoAccessPermissions, so it returns false for an
            // instance made by NoAccess.
            if (!NoAccessPermissions && AllowedScopes.Contains(allScopeId) && RejectedScopes.Count == 0) return true;

            return false;
        }

        /// <summary>
        ///     Determines whether the current user has permission to perform an operation on an object
        ///     of the specified scopes. If one of the scopes is restricted access, then returns false.
        /// </summary>
        /// <param name="scopes">The scopes.</param>
        public bool CheckPermission(IEnumerable<ScopeReference> scopes)
        {
            // A null sequence stays null and is treated as a request for no particular scope.
            return CheckPermission(scopes?.Select(x => x.ScopeId));
        }

        /// <summary>
        ///     Determines whether [the user has permission to execute the current operation
        ///     on objects in those scopes]. Demands permission to an operation on an object
        ///     of the specified scopes
        /// </summary>
        /// <param name="scopesIds">The scopes ids.</param>
        /// <exception cref="System.UnauthorizedAccessException">Operation is not permitted {0}</exception>
        public void DemandPermission(IEnumerable<Guid> scopesIds)
        {
            if (!CheckPermission(scopesIds))
                throw new UnauthorizedAccessException(string.Format(CultureInfo.InvariantCulture,
                    "Operation is not permitted {0}", Operation));
        }

        /// <summary>
        ///     Determines whether [the user has permission to execute the current operation
        ///     on objects in those scopes]. Demand permission to an operation on an object
        ///     of the specified scopes
        /// </summary>
        /// <param name="scopes">The scopes.</param>
        /// <exception cref="System.UnauthorizedAccessException">Operation is not permitted {0}</exception>
        public void DemandPermission(IEnumerable<ScopeReference> scopes)
        {
            if (!CheckPermission(scopes))
                throw new UnauthorizedAccessException(string.Format(CultureInfo.InvariantCulture,
                    "Operation is not permitted {0}", Operation));
        }

        /// <summary>
        ///     Checks the permission.
        /// </summary>
        /// <param name="scopesId">The scopes id.</param>
        public bool CheckPermission(Guid? scopesId)
        {
            if (NoAccessPermissions)
                return false;

            // Without a scope id, only the all-scope marker grants access.
            var hasPermissions = AllowedScopes.Contains(allScopeId) || scopesId.HasValue && AllowedScopes.Contains(scopesId.Value);

            // Rejection wins over the all-scope grant: allowed {Empty} with rejected {A} refuses
            // A.
            if (hasPermissions && scopesId != null)
                hasPermissions = !RejectedScopes.Contains(scopesId.Value);

            return hasPermissions;
        }

        /// <summary>
        ///     Checks the permission.
        /// </summary>
        /// <param name="scopesIds">The scopes ids.</param>
        public bool CheckPermission(IEnumerable<Guid> scopesIds)
        {
            if (NoAccessPermissions)
                return false;

            // Null means no scopes were named, so only unrestricted access passes; an empty array
            // instead falls through and passes only with the all-scope marker.
            if (scopesIds == null)
            {
                if (AllowedScopes.Contains(allScopeId))
                    return true;

                return false;
            }

            var requestScopesIds = scopesIds.ToArray();
            // Any one allowed scope among the request is enough, e.g. allowed {A}, request {A,B}
            // passes unless A or B is rejected.
            var hasPermissions = AllowedScopes.Contains(allScopeId) || AllowedScopes.Intersect(requestScopesIds).Any();
            if (hasPermissions)
                hasPermissions = !RejectedScopes.Intersect(requestScopesIds).Any();
            return hasPermissions;
        }

        /// <summary>
        ///     Determines whether [the user has permission to execute the current operation] on objects in [all of these] scopes
        /// </summary>
        /// <param name="scopesIds">The scopes ids.</param>
        public bool CheckAllScopesPermitted(IEnumerable<Guid> scopesIds)
        {
            if (NoAccessPermissions)
                return false;

            var requestScopesIds = scopesIds?.ToArray();
            // Unlike CheckPermission, empty is treated the same as null.
            if (requestScopesIds == null || requestScopesIds.Length == 0)
            {
                if (AllowedScopes.Contains(allScopeId))
                    return true;

                return false;
            }

            // Every requested scope must be allowed: allowed {A}, request {A,B} fails because B is
            // left over.
            var hasPermissions = AllowedScopes.Contains(allScopeId) || !requestScopesIds.Except(AllowedScopes).Any();
            if (hasPermissions)
                hasPermissions = !RejectedScopes.Intersect(requestScopesIds).Any();

            return hasPermissions;
        }

        /// <summary>
        ///     Determines whether [has permission to execute the current operation] on objects in [all of these] scopes
        /// </summary>
        /// <param name="scopesIds">The scopes ids.</param>
        public bool CheckAllScopesPermitted(IEnumerable<ScopeReference> scopesIds)
        {
            return CheckAllScopesPermitted(scopesIds?.Select(x => x.ScopeId));
        }

        /// <summary>
        ///     Determines if the current user has no permissions against an operation
        /// </summary>
        public bool HasNoPermissions()
        {
            // An empty allowed list means nothing is permitted.
            if (NoAccessPermissions || AllowedScopes.Count == 0)
                return true;

            // At least one allowed scope not also rejected means some access; allowed {Empty} with
            // rejected {Empty} counts as none.
            if (AllowedScopes.Except(RejectedScopes).Any())
                return false;

            return true;
        }

        public bool HasFullAccess()
        {
            if (NoAccessPermissions)
                return false;

            if (AllowedScopes.Contains(allScopeId) && RejectedScopes.Count == 0)
                return true;

            return false;
        }

        public bool HasLimitedAccess()
        {
            // True when some scope is usable but not all, e.g. allowed {A}, or allowed {Empty}
            // with any rejection.
            return !HasNoPermissions() && !HasFullAccess();
        }

        public override string ToString()
        {
            var sb = new StringBuilder(string.Format(CultureInfo.InvariantCulture, "Operation:'{0}';", Operation));


            if (NoAccessPermissions)
            {
                sb.Append("NoPermissions");
                return sb.ToString();
            }

            sb.Append("AllowedScopes:[");
            if (AllowedScopes.Count > 0)
                sb.Append(AllowedScopes[0] == allScopeId
                    ? "[AllScope]"
                    : string.Join(",", AllowedScopes.Select(x => x.ToString())));
            sb.Append("];RejectedScopes:[");
            if (RejectedScopes.Count > 0)
                sb.Append(RejectedScopes[0] == allScopeId
                    ? "[AllScope]"
                    : string.Join(",", RejectedScopes.Select(x => x.ToString())));
            sb.Append(']');
            return sb.ToString();
        }
    }
}
