using System;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Configuration;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core
{
    /// <summary>
    /// The Change Password Policy determines which forms of Change Password are allowed by 
    /// our back-end systems. There are two types of password changes: <i>Elective</i>
    /// (when the user has chosen to change their password) and <i>Expired</i> (when the
    /// user cannot log on because they are using an expired password). Some back-ends
    /// may support only one type of change and might not support either.
    /// 
    /// This policy also reflects how our Explicit Authentication Methods might chose to use
    /// Change Password capabilities. Again, we can chose to allow <i>Elective</i> and/or 
    /// <i>Expired</i> password changes.
    /// 
    /// The pairing of what is supported by the back-end and what we chose to offer to the 
    /// user creates a write-once-read-many policy object which we can consult and pass 
    /// duing the life time of each of our explicit authentication method implementation. 
    /// These methods route most of their calls to this class rather than implementing
    /// the logic themselves. 
    /// </summary>
    public class ChangePasswordPolicy
    {
        /// <summary>
        /// Determines the Change Password Policy.
        /// </summary>
        /// <param name="settings">The server configuration for the user authentication method 
        /// being implemented.</param>
        public ChangePasswordPolicy(ExplicitSettings settings)
        {
            // A null settings object is rejected here so both flags below are always derived from
            // a real AllowUserPasswordChange value.
            if (settings == null)
                throw new ArgumentNullException(@"settings");

            // We allow change/reset password for expired passwords unless we changing passwords is entirely disallowed.
            ChangeExiredPasswordAllowed = (settings.AllowUserPasswordChange != AllowPasswordChangeValue.No);

            // Elective change password is allowed for logon methods only if we are always allowed to change the password.
            ElectiveChangePasswordAllowed = (settings.AllowUserPasswordChange == AllowPasswordChangeValue.Anytime);
        }

        /// <summary>
        /// Gets the circumstances when we are allowed to do Expired Password Changes.
        /// </summary>
        public bool ChangeExiredPasswordAllowed
        {
            // Set only in the constructor, so the policy cannot change after construction;
            // WhenExpired and Anytime both make this true, only No makes it false.
            get;
            private set;
        }

        /// <summary>
        /// Gets the circumstances when we are allowed to do Elective Password Changes.
        /// </summary>
        public bool ElectiveChangePasswordAllowed
        {
            // True only for Anytime; WhenExpired allows expired changes but not elective ones, so
            // this flag implies ChangeExiredPasswordAllowed.
            get;
            private set;
        }
    }
}
