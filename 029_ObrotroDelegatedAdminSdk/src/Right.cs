namespace Obrotro.DelegatedAdmin.Sdk
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel", Name = "Right")]
    [DebuggerStepThrough]
    public class Right
    {
        /// <summary>
        /// Creates new right.
        /// </summary>
        /// <param name="scope">
        /// The scope.
        /// </param>
        /// <param name="role">
        /// The role.
        /// </param>
        public Right(string scope, string role)
        {
            if (role == null)
            {
                throw new ArgumentNullException("role");
            }

            if (scope == null)
            {
                throw new ArgumentNullException("scope");
            }

            try
            {
                this.ScopeId = new Guid(scope);
            }
            catch (Exception)
            {
                this.ScopeName = scope;
            }

            try
            {
                this.RoleId = new Guid(role);
            }
            catch (Exception)
            {
                this.RoleName = role;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public Guid RoleId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string RoleName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid ScopeId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ScopeName { get; set; }

        public override string ToString()
        {
            var r = this.RoleName ?? this.RoleId.ToString();
            var sep = ":";
            var s = this.ScopeName ?? this.ScopeId.ToString();
            return r + sep + s;
        }
    }
}
