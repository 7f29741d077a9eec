using System;

namespace Obrotro.Diagnostics
{
    /// <summary>
    /// Base of a component's tracing module. A derived class names itself with
    /// <see cref="TracingModuleAttribute"/>; its traces go to a <see cref="System.Diagnostics.TraceSource"/> of that name.
    /// </summary>
    public abstract class TraceModule
    {
        /// <summary>
        /// Reads the module attribute of a tracing module type.
        /// </summary>
        public static TracingModuleAttribute GetModuleAttribute(Type moduleType)
        {
            var attribute = (TracingModuleAttribute)Attribute.GetCustomAttribute(moduleType, typeof(TracingModuleAttribute));
            if (attribute == null)
            {
                throw new ArgumentException(moduleType.FullName + " carries no TracingModuleAttribute.", "moduleType");
            }

            return attribute;
        }
    }

    /// <summary>
    /// Names a tracing module and gives it the fixed identifier by which trace sessions find it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class TracingModuleAttribute : Attribute
    {
        public TracingModuleAttribute(string name, string guid)
        {
            this.Name = name;
            this.Guid = new Guid(guid);
        }

        public string Name { get; private set; }

        public Guid Guid { get; private set; }
    }
}

namespace Obrotro.Diagnostics.Trace
{
    /// <summary>
    /// What a trace line is about.
    /// </summary>
    public enum Category
    {
        Debug,
        Entryexit,
        Error,
        ErrorHandling,
        Execution,
        Flow,
        Function,
        Misc,
        Msg
    }

    /// <summary>
    /// How much a trace line matters, most important first.
    /// </summary>
    public enum SeverityLevel
    {
        Warning,
        Info,
        Verbose,
        Debug
    }
}
