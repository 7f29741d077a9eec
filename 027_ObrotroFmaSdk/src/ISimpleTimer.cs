/*
 * Disposable timer that raises Ticked, with an adjustable Interval and explicit Start and Stop
 * calls.
 */
using System;

namespace Obrotro.Fma.Sdk
{
    public interface ISimpleTimer : IDisposable
    {
        event EventHandler Ticked;

        int Interval { get; set; }

        void Start();

        void Stop();
    }
}
