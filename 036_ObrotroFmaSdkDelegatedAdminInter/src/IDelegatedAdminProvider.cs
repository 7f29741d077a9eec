using System;
using Obrotro.Fma.Sdk.Utilities.Service;

namespace Obrotro.Fma.Sdk.DelegatedAdminInterfaces
{
    /// <summary>
    /// Permission checks for the connecting administrator: the Demand methods refuse a forbidden
    /// operation with an error, while the Check methods only report the allowed scopes.
    /// </summary>
    public interface IDelegatedAdminProvider
    {
        /// <summary>
        ///     Demands the permission.
        /// </summary>
        /// <param name="operation">The operation.</param>
        void DemandPermission(string operation);

        /// <summary>
        ///     Demands the permission.
        /// </summary>
        /// <param name="operation">The operation.</param>
        void DemandPermission(string operation, ServiceRegistrationStates localAdminStates);

        /// <summary>
        ///     Return the ObrotroSSON type of the connecting admin
        /// </summary>
        int GetUserAdminType();

        /// <summary>
        ///     Return the ObrotroSSON type of the connecting admin
        /// </summary>
        /// <param name="bearerToken">
        ///     The bearer token from header
        /// </param>
        int GetUserAdminTypeWithBearerToken(string bearerToken);

        /// <summary>
        ///     Determines if the current user has permission to an operation on an infrastructure object.
        ///     Demands the permission and returns one or more scopes per smart admin group.
        /// </summary>
        /// <param name="operation">Operation</param>
        Guid[] DemandScopePermissions(string operation);

        /// <summary>
        ///     Determines if the current user has permission to an operation on an infrastructure object.
        ///     Demands the permission and returns one or more scopes per smart admin group and also returns
        ///     the list of restricted scopes.
        /// </summary>
        /// <param name="operation">Operation</param>
        OperationScopes DemandScopePermissionsOperationScopes(string operation);

        /// <summary>
        ///     Determines if the current user has permission to an operation on an infrastructure object.
        ///     Returns one or more scopes per smart admin group.
        /// </summary>
        /// <param name="operation">Operation</param>
        Guid[] CheckScopePermissions(string operation);

        /// <summary>
        ///     Determines if the current user has permission to an operation on an infrastructure object.
        ///     Returns one or more scopes per smart admin group and also returns the list of restricted scopes.
        /// </summary>
        /// <param name="operation">Operation</param>
        OperationScopes CheckScopePermissionsOperationScopes(string operation);

        /// <summary>
        /// Check the permission of sids
        /// </summary>
        OperationScopes CheckScopePermissionsOperationScopes(string operation, string[] sids);

        /// <summary>
        ///     Determines if the current user has permission to an operation on an infrastructure object.
        ///     Returns one or more scopes per smart admin group.
        /// </summary>
        /// <param name="operations">
        ///     Operation
        /// </param>
        Guid[][] CheckScopePermissions(string[] operations);

        /// <summary>
        ///     Determines if the current user has permission to an operation on an infrastructure object.
        ///     Returns one or more scopes per smart admin group.
        /// </summary>
        /// <param name="operations">
        ///     Operations
        /// </param>
        OperationScopes[] CheckScopePermissionsOperationScopes(string[] operations);

        /// <summary>
        /// Check permissions of a series of operations and sids of the caller
        /// </summary>
        OperationScopes[] CheckScopePermissionsOperationScopes(string[] operations, string[] sids);

        /// <summary>
        ///     Translates the scope name to its corresponding scope.
        /// </summary>
        /// <param name="names">The names.</param>
        /// <param name="scopes">The scopes.</param>
        bool LookupScope(string[] names, out ScopeReference[] scopes);

        /// <summary>
        ///     Retrieves the scopes.
        /// </summary>
        /// <param name="scopes">The scopes.</param>
        bool RetrieveScopes(out ScopeReference[] scopes);

        /// <summary>
        /// Run an action as the sids
        /// </summary>
        /// <param name="sids">sid or lists of sid</param>
        void RunAs(string[] sids, Action action);

        /// <summary>
        /// Run an action as the sids with return values
        /// </summary>
        /// <param name="sids">sid or lists of sid</param>
        /// <returns>Return values of the action</returns>
        TResult RunAs<TResult>(string[] sids, Func<TResult> action);

        /// <summary>
        /// Check if the request comes from localadmin or not.
        /// </summary>
        bool CallerIsLocalAdmin();
    }
}
