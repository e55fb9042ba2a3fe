/*
 * Reads and changes Windows service settings with no shared state: each method opens and disposes
 * its own registry, WMI or ServiceController handle. The start mode is read from the Start value
 * under the service's registry key but changed through WMI. Start and stop wait for the new status
 * for at most the given timeout.
 */
using System;
using System.Management;
using System.ServiceProcess;
using Microsoft.Win32;

namespace QuickDisasterRecovery
{
    public static class ServiceHelper
    {
        private const string SERVICES_KEY = "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\";
        private const string START_VALUE = "Start";

        /// <summary>
        /// Reads the service's Start value: 2 "Auto", 3 "Manual", 4 "Disabled". Any other value,
        /// or none, gives null.
        /// </summary>
        public static string GetServiceStartMode(string p_strServiceName)
        {
            // GetValue gives null both when the service's key is absent and, through the default
            // passed here, when the key has no Start value.
            object val = Registry.GetValue(SERVICES_KEY + p_strServiceName, START_VALUE, null);
            // A DWORD arrives as int; a Start stored as any other kind counts as unknown.
            if (!(val is int))
                return null;

            switch ((int)val)
            {
                case 2: return "Auto";
                case 3: return "Manual";
                case 4: return "Disabled";
                default: return null;
            }
        }

        /// <summary>
        /// Changes the start mode through WMI's Win32_Service.ChangeStartMode; a non-zero return
        /// code throws.
        /// </summary>
        public static void ChangeStartMode(ServiceController p_service, ServiceStartMode p_mode)
        {
            using (ManagementObject wmiService = new ManagementObject("Win32_Service.Name='" + p_service.ServiceName + "'"))
            {
                // The mode is passed by its enum name, e.g. Automatic or Disabled; WMI returns 0
                // on success.
                object result = wmiService.InvokeMethod("ChangeStartMode", new object[] { p_mode.ToString() });
                if (Convert.ToUInt32(result) != 0)
                    throw new Exception("Start mode of " + p_service.ServiceName + " cannot be changed to " + p_mode + ". return code: " + result);
            }
        }

        public static void StartService(string p_strServiceName, int p_iTimeoutMilliseconds)
        {
            using (ServiceController service = new ServiceController(p_strServiceName))
            {
                // Start is skipped for a running service, as ServiceController.Start throws on
                // one; WaitForStatus throws a timeout exception if Running isn't reached in time.
                if (service.Status != ServiceControllerStatus.Running)
                {
                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMilliseconds(p_iTimeoutMilliseconds));
                }
            }
        }

        public static void StopService(string p_strServiceName, int p_iTimeoutMilliseconds)
        {
            using (ServiceController service = new ServiceController(p_strServiceName))
            {
                // Same pattern for stopping: no Stop call on a stopped service, then a bounded
                // wait for Stopped.
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMilliseconds(p_iTimeoutMilliseconds));
                }
            }
        }
    }
}
