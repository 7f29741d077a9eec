using System;
using System.ComponentModel;
using System.Configuration.Install;

namespace Obrotro.Diagnostics.Tracing
{
    /// <summary>
    /// Provides an installation class.
    /// </summary>
    [CLSCompliant(false)]
    [RunInstaller(true)]
    public class ComponentInstaller : Installer
    {
        /// <summary>
        /// Provides a constructor for <see cref="ComponentInstaller"></see> class.
        /// </summary>
        public ComponentInstaller() {}
    }
}
