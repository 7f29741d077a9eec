using System;

namespace Obrotro.Web.PerformanceCounters
{
    /// <summary>
    /// The store proxy's operation counters (how many operations, how long each took). They stand for the Windows
    /// performance counters of those names, which this platform does not have: the timer an operation holds counts
    /// nothing.
    /// </summary>
    public abstract class OperationPerformanceCounter
    {
        public IDisposable GetOperationTimer()
        {
            return new OperationTimer();
        }

        private sealed class OperationTimer : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }

    public class IconPerformanceCounter : OperationPerformanceCounter
    {
    }

    public class LaunchIcaPerformanceCounter : OperationPerformanceCounter
    {
    }

    public class LaunchStatusPerformanceCounter : OperationPerformanceCounter
    {
    }

    public class ListResourcesPerformanceCounter : OperationPerformanceCounter
    {
    }
}
