using System;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// Base of the wrappers over disposable platform objects: disposing the wrapper disposes the wrapped object.
    /// </summary>
    internal abstract class Disposable<T> : IDisposable where T : class, IDisposable
    {
        protected Disposable(T wrapped)
        {
            Wrapped = wrapped;
        }

        protected T Wrapped { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && Wrapped != null)
            {
                Wrapped.Dispose();
                Wrapped = null;
            }
        }
    }
}
