/*
 * Installs and removes trace module providers during setup, as an Installer that the .NET
 * installation framework calls through the dictionary overloads of Install and Uninstall. Each
 * constructor builds a TraceModule from a module name, from a name and GUID, or from the
 * [TraceModuleAttribute] on the installer's own runtime type. If that module's provider is
 * disposable, the constructor disposes it and builds the module again, and a null provider then
 * makes it throw. The dictionary overloads run the base installer first and then the parameterless
 * overloads, which act only on a CtxTraceListener provider and pass it a logger.
 * DebugTraceModuleInstaller only forwards the dictionary calls to the base Installer.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Diagnostics.Tracing
{
  /// <summary>
  /// Provides custom installation for trace modules.
  /// </summary>
  [System.CLSCompliant(false)]
  public class TraceModuleInstaller : Installer
  {
    /// <summary>
    /// Set once in a constructor and read by Install and Uninstall to reach the module's provider.
    /// </summary>
    readonly TraceModule m_traceModule;

    public TraceModuleInstaller(
      string moduleName
    )
    {
      m_traceModule = new TraceModule(moduleName);
      // When the first provider is disposable, it is disposed and a second TraceModule replaces
      // the first, so the null check below tests only the second module's provider.
      if (m_traceModule.TraceProvider is IDisposable disposable)
      {
        disposable.Dispose();
        m_traceModule = new TraceModule(moduleName);
      }

      if (m_traceModule.TraceProvider == null)
        throw new InvalidOperationException("Trace module for ModuleName: " + moduleName + " couldn't load a provider.");
    }

    public TraceModuleInstaller(
      string moduleName,
      string moduleGuid
    )
    {
      m_traceModule = new TraceModule(moduleName, moduleGuid);
      if (m_traceModule.TraceProvider is IDisposable disposable)
      {
        disposable.Dispose();
        m_traceModule = new TraceModule(moduleName, moduleGuid);
      }

      if (m_traceModule.TraceProvider == null)
        throw new InvalidOperationException($"Trace module for ModuleName: {moduleName}, ModuleGuid: {moduleGuid} couldn't load a provider.");
    }

    /// <summary>
    /// Takes the module from [TraceModuleAttribute] on the runtime type, so a subclass carries its
    /// own module, and base classes are not searched. If the attribute is absent, the plain
    /// TraceModuleInstaller or a run under a development environment returns with no module, and
    /// any other subclass throws.
    /// </summary>
    public TraceModuleInstaller()
    {
      Type traceModuleInstallerType = GetType();
      object[] traceModuleAttributes = traceModuleInstallerType.GetCustomAttributes(typeof(TraceModuleAttribute), false);
      if (traceModuleAttributes == null || traceModuleAttributes.Length == 0)
      {
        if (traceModuleInstallerType == typeof(TraceModuleInstaller) || DebuggerSupport.IsDevEnv)
          return;

        throw new InvalidOperationException("Trace module installer type: " + traceModuleInstallerType.FullName + " should be marked with [TraceModuleAttribute(...)]");
      }

      m_traceModule = new TraceModule(traceModuleInstallerType);
      if (m_traceModule.TraceProvider is IDisposable disposable)
      {
        disposable.Dispose();
        m_traceModule = new TraceModule(traceModuleInstallerType);
      }

      if (m_traceModule.TraceProvider == null)
        throw new InvalidOperationException("Trace module for type: " + traceModuleInstallerType.FullName + " couldn't load a provider.");
    }

    public virtual void Install()
    {
      // Only a CtxTraceListener has install work, so any other provider makes this a no-op.
      if (m_traceModule.TraceProvider is CtxTraceListener listener)
        listener.Install(CreateLogger());
    }

    public virtual void Uninstall()
    {
      if (m_traceModule.TraceProvider is CtxTraceListener listener)
        listener.Uninstall(CreateLogger());
    }

    public override void Install(IDictionary stateSaver)
    {
      // The base installer runs its own installers first, and only after that is this module's
      // listener installed.
      base.Install(stateSaver);
      Install();
    }

    public override void Uninstall(IDictionary savedState)
    {
      base.Uninstall(savedState);
      Uninstall();
    }

    /// <summary>
    /// Log output goes through the installer Context when the framework has set one, and to the
    /// console otherwise, for example when Install() is called directly.
    /// </summary>
    IInstallerLogger CreateLogger()
    {
      if (Context != null)
        return new ContextLogger(Context);
      else
        return new ConsoleLogger();
    }
  }

  [System.CLSCompliant(false)]
  public class DebugTraceModuleInstaller : Installer
  {
    readonly DebugTraceModule m_traceModule;

    public DebugTraceModuleInstaller(
      string moduleName
    )
    {
    }

    public DebugTraceModuleInstaller(
      string moduleName,
      string moduleGuid
    )
    {
    }

    public DebugTraceModuleInstaller()
    {
    }

    public virtual void Install()
    {
    }

    public virtual void Uninstall()
    {
    }

    public override void Install(IDictionary stateSaver)
    {
      base.Install(stateSaver);
    }

    public override void Uninstall(IDictionary savedState)
    {
      base.Uninstall(savedState);
    }
  }
}
