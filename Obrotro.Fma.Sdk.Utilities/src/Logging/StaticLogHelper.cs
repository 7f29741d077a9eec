using Obrotro.Fma.Sdk.Utilities.Logging;

namespace Obrotro.Fma.Sdk.Utilities
{
    /// <summary>
    /// Supplies the log that static code writes to.
    /// </summary>
    public interface IStaticFmaLogBuilder
    {
        IFmaLog Build();
    }

    /// <summary>
    /// Builds the static log from the one set with <see cref="Log.Init"/>.
    /// </summary>
    public sealed class StaticFmaLogBuilder : IStaticFmaLogBuilder
    {
        public IFmaLog Build()
        {
            return Log.Current;
        }
    }
}

namespace Obrotro.Fma.Sdk.Utilities.Logging
{
    /// <summary>
    /// Trace calls for static code, through the log that <typeparamref name="TBuilder"/> supplies.
    /// </summary>
    public static class StaticLogHelper<TBuilder> where TBuilder : IStaticFmaLogBuilder, new()
    {
        public static void TraceErr(string message, params object[] args)
        {
            new TBuilder().Build().TraceErr(message, args);
        }
    }
}
