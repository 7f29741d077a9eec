using System.DirectoryServices.ActiveDirectory;
using Obrotro.Fma.Sdk.DirectoryServices;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Holds a <see cref="DirectoryContext"/> for <see cref="IActiveDirectory.GetDomain"/>.
    /// </summary>
    internal class Win32DirectoryContext : IDirectoryContext
    {
        public Win32DirectoryContext(DirectoryContext context)
        {
            Context = context;
        }

        public DirectoryContext Context { get; private set; }
    }
}
