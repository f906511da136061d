/*
 * Wraps one Windows service, named at construction, on a given machine: it looks the service up,
 * reports whether it is running, and starts or stops it. GetServiceStatus scans every service on
 * the machine and compares names ignoring case. If the scan fails, it returns
 * ServiceStatus.Exception instead of throwing. The other three methods open and dispose a new
 * ServiceController on each call, and their exceptions reach the caller. Start and stop block
 * until the service reaches Running or Stopped; past 30 seconds, WaitForStatus throws a
 * TimeoutException.
 */
using System;
using System.ServiceProcess;

namespace ObmeNia
{
    /// <summary>
    /// Looks up, starts and stops one Windows service through the service manager.
    /// </summary>
    public class WinServiceHelper
    {
        private static readonly TimeSpan WaitTimeout = TimeSpan.FromSeconds(30);
        private string _ServiceName;
        private string _MachineName;

        public WinServiceHelper(string ServiceName, string MachineName)
        {
            _ServiceName = ServiceName;
            _MachineName = MachineName;
        }

        public ServiceStatus GetServiceStatus()
        {
            try
            {
                foreach (ServiceController sc in ServiceController.GetServices(_MachineName))
                {
                    if (string.Equals(sc.ServiceName, _ServiceName, StringComparison.OrdinalIgnoreCase))
                    {
                        return ServiceStatus.Exist;
                    }
                }
                return ServiceStatus.NotExist;
            }
            catch (Exception)
            {
                return ServiceStatus.Exception;
            }
        }

        public bool IsServiceStartedOrRunning()
        {
            using (ServiceController sc = new ServiceController(_ServiceName, _MachineName))
            {
                // A service that is still starting counts as started, so this can be true before
                // the service accepts work.
                return sc.Status == ServiceControllerStatus.Running || sc.Status == ServiceControllerStatus.StartPending;
            }
        }

        public void StartServices()
        {
            using (ServiceController sc = new ServiceController(_ServiceName, _MachineName))
            {
                sc.Start();
                sc.WaitForStatus(ServiceControllerStatus.Running, WaitTimeout);
            }
        }

        public void StopServices()
        {
            using (ServiceController sc = new ServiceController(_ServiceName, _MachineName))
            {
                sc.Stop();
                sc.WaitForStatus(ServiceControllerStatus.Stopped, WaitTimeout);
            }
        }
    }
}
