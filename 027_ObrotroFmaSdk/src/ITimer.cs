/*
 * Disposable timer that Change reschedules, with the due time and period given in milliseconds or
 * as TimeSpan values.
 */
using System;

namespace Obrotro.Fma.Sdk
{
    public interface ITimer : IDisposable
    {
        void Change(long newDueTime, long newPeriod);
        void Change(TimeSpan newDelay, TimeSpan newPeriod);
    }
}
