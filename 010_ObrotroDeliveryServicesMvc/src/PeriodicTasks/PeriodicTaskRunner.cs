using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Obrotro.DeliveryServices.Diagnostics;

namespace Obrotro.DeliveryServices.Mvc.PeriodicTasks
{
    /// <summary>
    /// Runs every registered periodic task on its own timer, first one Period after the runner is made. A run that
    /// throws is traced and the task runs again at its next period; a run still going when the next falls due is
    /// not overlapped.
    /// </summary>
    public class PeriodicTaskRunner : IDisposable
    {
        private static readonly Tracer Tracer = TracerManager.GetTracer(TracerManager.OBROTRO_PREFIX + "PeriodicTasks");

        private readonly List<Timer> timers;

        public PeriodicTaskRunner(IEnumerable<IPeriodicTask> tasks)
        {
            this.timers = tasks.Select(task =>
            {
                int running = 0;
                return new Timer(state =>
                {
                    if (Interlocked.Exchange(ref running, 1) == 1)
                    {
                        return;
                    }

                    try
                    {
                        task.Execute();
                    }
                    catch (Exception ex)
                    {
                        Tracer.WriteError("Periodic task {0} failed: {1}", task.GetType().FullName, ex);
                    }
                    finally
                    {
                        Interlocked.Exchange(ref running, 0);
                    }
                }, null, task.Period, task.Period);
            }).ToList();
        }

        public int TaskCount
        {
            get { return this.timers.Count; }
        }

        public void Dispose()
        {
            foreach (Timer timer in this.timers)
            {
                timer.Dispose();
            }
        }
    }
}
