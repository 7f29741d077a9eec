namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Utilities
{
    using System;
    using System.Globalization;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Principal;
    using Obrotro.ConfigurationLogging.Sdk.Diagnostics;

    /// <summary>
    /// Allow management of an impersonating context i.e. to start and stop impersonation
    /// </summary>
    public class ImpersonationContext : IDisposable
    {
        /// <summary>
        /// The logged-on user's identity; PerformImpersonatedOperation runs the operation under it.
        /// </summary>
        private WindowsIdentity identity;
        private IntPtr userToken;
        private bool disposed;

        private ImpersonationContext(string domain, string userName, SecureString password)
        {
            Logger.TraceMsg("Creating impersonation context...");
            IntPtr unmanagedPasswordPointer = IntPtr.Zero;
            int lastWin32ErrorCode = 0;
            bool result = false;

            try
            {
                // allocates a block of unmanaged memory to contain string object of the specified 
                // Hence, after handling this unmanagedPasswordPointer we'll need to call ZeroFreeGlobalAllocUnicode 
                // to avoid memory leakage
                unmanagedPasswordPointer = Marshal.SecureStringToGlobalAllocUnicode(password);

                userToken = IntPtr.Zero;

                // call the LogonUser method to get a token for the user (interactive logon, default provider)
                Logger.TraceMsg("Logging on user...");
                // Logon type 2 requests an interactive logon and provider 0 the default provider.
                // The token is written to the field so ClearResources can close it.
                result = NativeMethods.LogonUser(userName, domain, unmanagedPasswordPointer, 2, 0, ref userToken);
                if (!result)
                {
                    Logger.TraceMsg("Log on failed");
                    // This has to be read straight after the failed call, before other calls can
                    // overwrite the last error.
                    lastWin32ErrorCode = Marshal.GetLastWin32Error();
                    Logger.TraceMsg("Win32 error code: {0}", lastWin32ErrorCode);

                    throw new InvalidOperationException("Windows user logon failed, Win32 Error Code: " + lastWin32ErrorCode.ToString(CultureInfo.InvariantCulture));
                }

                Logger.TraceMsg("Creating Windows identity...");

                // create a WindowsIdentity based on the token
                this.identity = new WindowsIdentity(userToken);
            }
            catch (Exception ex)
            {
                Logger.TraceMsg("Exception thrown during impersonation");
                Logger.TraceMsg(ex.ToString());
                // If construction fails, the constructor never returns an instance to dispose, so
                // the token and any started impersonation are released here before rethrowing.
                ClearResources();
                throw;
            }
            finally
            {
                TryClearMemory(unmanagedPasswordPointer);
            }
        }

        /// <summary>
        /// Finalises an instance of the ImpersonationContext class.
        /// </summary>
        ~ImpersonationContext()
        {
            // With false nothing is released: the token handle and impersonation are freed only on
            // explicit Dispose, so a finalizer run leaks the handle.
            this.Dispose(false);
        }

        /// <summary>
        /// Performs an operation within the context of impersonation with the specified account information.
        /// </summary>
        /// <param name="domain">The NT domain containing the user causing impersonation.</param>
        /// <param name="userName">The NT username of the user causing impersonation.</param>
        /// <param name="password">The password credential for the specified user.</param>
        /// <param name="operation">The operation to perform whilst impersonating.</param>
        public static void PerformImpersonatedOperation(string domain, string userName, SecureString password, Action operation)
        {
            using (var impersonationContext = new ImpersonationContext(domain, userName, password))
            {
                // The operation runs under the logged-on user; impersonation ends with it, even if
                // it throws.
                Logger.TraceMsg("Impersonating user...");
                WindowsIdentity.RunImpersonated(impersonationContext.identity.AccessToken, operation);
            }
        }        

        /// <summary>
        /// Releases all resources consumed by the object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all resources consumed by the object.
        /// </summary>
        /// <param name="disposing">Releases managed resources if true, otherwise only unmanaged if false.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    this.ClearResources();

                    this.disposed = true;
                }
            }
        }        

        private static void TryClearMemory(IntPtr unmanagedMemoryPointer)
        {
            if (unmanagedMemoryPointer != IntPtr.Zero)
            {
                try
                {
                    Logger.TraceMsg("Clearing unmanaged memory...");
                    Marshal.ZeroFreeGlobalAllocUnicode(unmanagedMemoryPointer);
                }
                catch (Exception ex)
                {
                    Logger.TraceMsg("Error occurred clearing memory", ex);
                }
                finally
                {
                    // This only clears the local copy; the caller's variable keeps the old pointer
                    // value.
                    unmanagedMemoryPointer = IntPtr.Zero;
                }
            }
        }

        private void ClearResources()
        {
            if (this.userToken != IntPtr.Zero)
            {
                // The WindowsIdentity holds its own duplicate of the token.
                NativeMethods.CloseHandle(this.userToken);
                this.userToken = IntPtr.Zero;
            }

            if (this.identity != null)
            {
                this.identity.Dispose();
                this.identity = null;
            }
        }        
    }
}
