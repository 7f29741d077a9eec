namespace Obrotro.DeliveryServices.Mvc
{
    /// <summary>
    /// A part's start-up hook. StartupModulesHelper finds every module of the application's assemblies and runs
    /// PreRegisterComponents of all of them, then RegisterComponents of all, then PostRegisterComponents of all;
    /// after the routes are mapped it runs Initialize of all.
    /// </summary>
    public interface IStartupModule
    {
        void PreRegisterComponents();

        void RegisterComponents();

        void PostRegisterComponents();

        void Initialize();
    }
}
