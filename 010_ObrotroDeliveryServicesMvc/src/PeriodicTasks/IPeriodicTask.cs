using System;

namespace Obrotro.DeliveryServices.Mvc.PeriodicTasks
{
    /// <summary>
    /// Work that a part registers to be run again and again, every Period, by the PeriodicTaskRunner.
    /// </summary>
    public interface IPeriodicTask
    {
        TimeSpan Period { get; }

        void Execute();
    }
}
