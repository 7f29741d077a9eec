using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Obrotro.DeliveryServices.Diagnostics;

namespace Obrotro.DeliveryServices.Mvc.PeriodicTasks
{
    /// <summary>
    /// Runs every registered periodic task on its own timer, first one Period after the runner is made. A run that
    /// throws is traced and the task runs again at its next period.
    /// </summary>
    public class PeriodicTaskRunner : IDisposable
    {
        private static readonly Tracer Tracer = TracerManager.GetTracer(TracerManager.OBROTRO_PREFIX + "PeriodicTasks");

        private readonly List<Timer> timers;

        public PeriodicTaskRunner(IEnumerable<IPeriodicTask> tasks)
        {
            this.timers = tasks.Select(task => new Timer(state =>
            {
                try
                {
                    task.Execute();
                }
                catch (Exception ex)
                {
                    Tracer.WriteError("Periodic task {0} failed: {1}", task.GetType().FullName, ex);
                }
            }, null, task.Period, task.Period)).ToList();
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
