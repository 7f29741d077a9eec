/*
 * Drives one named Windows service through ServiceController and reports the outcome as a
 * WindowsServiceStatus. Start and Stop issue at most one command, then poll the service state
 * every 250 ms until it reaches a final state or the timeout passes. WaitFor sends no command and
 * only polls. Each instance call opens its own ServiceController and disposes it before returning,
 * so only the name is shared between calls. The static checks read the state once and never wait.
 */
using System;
using System.ServiceProcess;
using System.Threading;

namespace Obrotro.LSPostConfigTool
{
    public class WindowsService
    {
        #region local Members
        private string _serviceName = "";
        /// <summary>
        /// Timeout in seconds, turned into a TimeSpan by the overloads that take no timeout.
        /// </summary>
        private int _defaultTimeOut = 300; // 5 min
        /// <summary>
        /// Polling interval. With the default timeout, a wait can take up to about 300 / 0.25 =
        /// 1200 status queries.
        /// </summary>
        private int _defaultSleepMilliseconds = 250;
        #endregion


        #region Constructor
        /// <summary>
        /// The name is not checked here. Every instance method throws ArgumentNullException when it
        /// is null or empty, so a bad name only fails when it is used.
        /// </summary>
        public WindowsService(string ServiceName)
        {
            _serviceName = ServiceName;
        }
        #endregion

        #region private helper bool DoesServiceExist(ServiceController service)
        /// <summary>
        /// Check if the service exists.
        /// </summary>
        /// <param name="service">service object.</param>
        /// <returns>True/False</returns>
        private bool DoesServiceExist(ServiceController service)
        {
            // Refresh and the Status read throw InvalidOperationException when no service has this
            // name. Only that exception is turned into false; any other exception reaches the
            // caller.
            try
            {
                service.Refresh();
                string status = service.Status.ToString();
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
        #endregion

        #region Public Start Methods
        public WindowsServiceStatus Start()
        {
            if (string.IsNullOrEmpty(_serviceName))
            {
                throw new ArgumentNullException("ServiceName");
            }
            return Start(TimeSpan.FromSeconds(_defaultTimeOut));
        }

        public WindowsServiceStatus Start(TimeSpan timeout)
        {
            if (string.IsNullOrEmpty(_serviceName))
            {
                throw new ArgumentNullException("ServiceName");
            }
            // None has two roles: it means "keep polling" in the loop below, and it is also the
            // final result when the service does not exist.
            WindowsServiceStatus result = WindowsServiceStatus.None;
            
            using (ServiceController service = new ServiceController(_serviceName))
            {
                if (!DoesServiceExist(service))
                {
                    result = WindowsServiceStatus.None;
                }
                else
                {
                    // Only Stopped and StopPending send a start request, which leaves result as
                    // None so the loop waits. StartPending, Running and any other state, such as
                    // Paused, count as Successful at once, without waiting or sending a command.
                    switch (service.Status)
                    {
                        case ServiceControllerStatus.Stopped:
                        case ServiceControllerStatus.StopPending:
                            try
                            {
                                // If the request throws, result becomes Failed and the polling
                                // loop is skipped.
                                service.Start();
                            }
                            catch (System.ComponentModel.Win32Exception)
                            {
                                result = WindowsServiceStatus.Failed;
                            }
                            catch (InvalidOperationException)
                            {
                                result = WindowsServiceStatus.Failed;
                            }
                            break;
                        case ServiceControllerStatus.StartPending:
                        case ServiceControllerStatus.Running:
                        default:
                            result = WindowsServiceStatus.Successful;
                            break;
                    }

                    // The timeout clock starts after the start request, so the time Start itself
                    // takes is not counted.
                    DateTime startTimeout = DateTime.UtcNow;
                    while (result == WindowsServiceStatus.None)
                    {
                        Thread.Sleep(_defaultSleepMilliseconds);

                        service.Refresh();
                        // Stopped while waiting means the service failed to come up. Every other
                        // non-Running state keeps polling until the timeout.
                        switch (service.Status)
                        {
                            case ServiceControllerStatus.Stopped:
                                result = WindowsServiceStatus.Failed;
                                break;
                            case ServiceControllerStatus.Running:
                                result = WindowsServiceStatus.Successful;
                                break;
                            default:
                                // Elapsed time is checked only after a sleep and a refresh. With a
                                // 30 s timeout, TimedOut is returned on the first poll after 30 s
                                // have passed, so up to about one interval later.
                                if ((DateTime.UtcNow - startTimeout) > timeout)
                                {
                                    result = WindowsServiceStatus.TimedOut;
                                }
                                break;
                        }
                    } 
                }
            } 
            return result;
        }
        #endregion

        #region Public Stop Methods
        public WindowsServiceStatus Stop()
        {
            if (string.IsNullOrEmpty(_serviceName))
            {
                throw new ArgumentNullException("ServiceName");
            }
            return Stop(TimeSpan.FromSeconds(_defaultTimeOut));
        }

        public WindowsServiceStatus Stop(TimeSpan timeout)
        {
            if (string.IsNullOrEmpty(_serviceName))
            {
                throw new ArgumentNullException("ServiceName");
            }
            WindowsServiceStatus result = WindowsServiceStatus.None;
            using (ServiceController service = new ServiceController(_serviceName))
            {
                if (!DoesServiceExist(service))
                {
                    result = WindowsServiceStatus.None;
                }
                else
                {
                    // This mirrors Start: only StartPending and Running get a stop request.
                    // StopPending is reported as Successful without waiting for Stopped, and so is
                    // any other state, such as Paused.
                    switch (service.Status)
                    {
                        case ServiceControllerStatus.StartPending:
                        case ServiceControllerStatus.Running:
                            try
                            {
                                service.Stop();
                            }
                            catch (System.ComponentModel.Win32Exception )
                            {
                                result = WindowsServiceStatus.Failed;
                            }
                            catch (InvalidOperationException)
                            {
                                result = WindowsServiceStatus.Failed;
                            }
                            break;
                        case ServiceControllerStatus.StopPending:
                        case ServiceControllerStatus.Stopped:
                        default:
                            result = WindowsServiceStatus.Successful;
                            break;
                    }

                    DateTime startTimeout = DateTime.UtcNow;
                    while (result == WindowsServiceStatus.None)
                    {
                        Thread.Sleep(_defaultSleepMilliseconds);

                        service.Refresh();
                        // Only Stopped ends the wait with success. Unlike Start, this loop has no
                        // Failed result: a service that stays Running or returns to it ends as
                        // TimedOut.
                        if (service.Status == ServiceControllerStatus.Stopped)
                        {
                            result = WindowsServiceStatus.Successful;
                        }
                        else if ((DateTime.UtcNow - startTimeout) > timeout)
                        {
                            result = WindowsServiceStatus.TimedOut;
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        #region Public methods Wait For
        public WindowsServiceStatus WaitFor(WaitForService waitForservice)
        {
            if (string.IsNullOrEmpty(_serviceName))
            {
                throw new ArgumentNullException("ServiceName");
            }
            return WaitFor(waitForservice, TimeSpan.FromSeconds(_defaultTimeOut));
        }

        /// <summary>
        /// Terminal states decide at once. Stopped, Running or Paused gives Successful when it
        /// matches the requested target and Failed otherwise. For example, waiting ToStart on a
        /// service that sits in Stopped returns Failed on the first poll, so a start request should
        /// come before this call. Pending states keep polling until the timeout.
        /// </summary>
        public WindowsServiceStatus WaitFor(WaitForService waitForservice, TimeSpan timeOut)
        {
            if (string.IsNullOrEmpty(_serviceName))
            {
                throw new ArgumentNullException("ServiceName");
            }
            WindowsServiceStatus result = WindowsServiceStatus.None;
            using (ServiceController service = new ServiceController(_serviceName))
            {
                if (!DoesServiceExist(service))
                {
                    result = WindowsServiceStatus.None;
                }
                else
                {
                    DateTime startTimeout = DateTime.UtcNow;
                    while (result == WindowsServiceStatus.None)
                    {
                        // The state is read before the first sleep, so a service already in a
                        // terminal state is judged at once.
                        service.Refresh();

                        switch (service.Status)
                        {
                            case ServiceControllerStatus.Stopped:
                                result = (waitForservice == WaitForService.ToStop) ? WindowsServiceStatus.Successful : WindowsServiceStatus.Failed;
                                break;
                            case ServiceControllerStatus.Running:
                                result = (waitForservice == WaitForService.ToStart) ? WindowsServiceStatus.Successful : WindowsServiceStatus.Failed;
                                break;
                            case ServiceControllerStatus.Paused:
                                result = (waitForservice == WaitForService.ToPause) ? WindowsServiceStatus.Successful : WindowsServiceStatus.Failed;
                                break;
                            default:
                                if ((DateTime.UtcNow - startTimeout) > timeOut)
                                {
                                    result = WindowsServiceStatus.TimedOut;
                                }
                                break;
                        }
                        // The sleep comes after the result is set, so every call that reaches the
                        // loop takes at least one 250 ms interval, even when the result is
                        // immediate.
                        Thread.Sleep(_defaultSleepMilliseconds);
                    }
                }
            }
            return result;
        }
        #endregion

        #region Check Status Methods
        /// <summary>
        /// No existence check is made here. When the service is not installed, reading Status
        /// raises ServiceController's InvalidOperationException to the caller instead of returning
        /// false. A null or empty name returns false.
        /// </summary>
        public static bool IsServiceRunning(string serviceName)
        {
            if (!string.IsNullOrEmpty(serviceName))
            {
                using (ServiceController serviceController = new ServiceController(serviceName))
                {
                    if (serviceController.Status == ServiceControllerStatus.Running)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only Stopped counts. StopPending returns false, so a caller that has just requested a
        /// stop should wait first, for example with WaitFor.
        /// </summary>
        public static bool IsServiceStopped(string serviceName)
        {
            if (!string.IsNullOrEmpty(serviceName))
            {
                using (ServiceController serviceController = new ServiceController(serviceName))
                {
                    if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
