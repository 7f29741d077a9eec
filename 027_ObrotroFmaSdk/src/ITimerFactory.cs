/*
 * Puts the clock, sleeps, manual-reset events, signal-and-wait and timer creation behind one
 * interface. CreateTimer takes a callback with its state plus a due time and a period, and returns
 * an ITimer that Change can reschedule later.
 */
using System;
using System.Threading;
using Obrotro.Fma.Sdk.Platform.Abstractions;

namespace Obrotro.Fma.Sdk
{
    public interface ITimerFactory
    {
        DateTime Now { get; }
        DateTime UtcNow { get; }

        void Sleep(int milliseconds);
        void Sleep(TimeSpan duration);
        IEventWaitHandle CreateManualResetEvent(bool initialState);
        bool SignalAndWait(IEventWaitHandle signalHandle, IEventWaitHandle waitHandle, int timeoutMillis);

        ITimer CreateTimer(TimerCallback callback, object state, long dueTime, long period);
        ITimer CreateTimer(TimerCallback callback, object state, TimeSpan delay, TimeSpan period);
    }
}
