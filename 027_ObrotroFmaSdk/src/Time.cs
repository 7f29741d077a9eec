/*
 * Gives timing-dependent code its current UTC time and manual-reset events through the
 * IEventWaitHandle abstraction, backed here by the system clock and kernel events. Each wrapper
 * call goes straight to the platform object.
 */
using System;
using System.Threading;
using Obrotro.Fma.Sdk.Platform.Abstractions;

namespace Obrotro.Fma.Sdk
{
    /// <summary>
    /// The clock and wait handles that timing-dependent code reads, over the system clock.
    /// </summary>
    public static class Time
    {
        public static DateTime UtcNow
        {
            get { return DateTime.UtcNow; }
        }

        public static IEventWaitHandle CreateManualResetEvent(bool initialState)
        {
            // A manual-reset event stays signaled after Set, releasing all waiters, until Reset is
            // called.
            return new Win32EventWaitHandle(new ManualResetEvent(initialState));
        }

        private class Win32EventWaitHandle : IEventWaitHandle
        {
            private readonly EventWaitHandle handle;

            public Win32EventWaitHandle(EventWaitHandle handle)
            {
                this.handle = handle;
            }

            public bool Set()
            {
                return handle.Set();
            }

            public bool Reset()
            {
                return handle.Reset();
            }

            public bool WaitOne()
            {
                return handle.WaitOne();
            }

            public bool WaitOne(int millisecondsTimeout)
            {
                // Returns false when the timeout passes without a signal, and -1 waits forever.
                return handle.WaitOne(millisecondsTimeout);
            }
        }
    }
}
