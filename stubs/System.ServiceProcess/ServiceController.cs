// Stand-in for Windows' service manager: only the members Helper calls.
// Services are kept where Windows keeps them, in the registry under
// HKLM\SYSTEM\CurrentControlSet\Services\<name> (values ImagePath and DisplayName).
// A service is Running while a process of its image's name runs.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    /// <summary>
    /// Only Stopped and Running exist here, while the real enum also has pending and paused states.
    /// </summary>
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        private const string Services = @"SYSTEM\CurrentControlSet\Services";

        private readonly string name;

        public ServiceController(string name)
        {
            this.name = name;
        }

        public static ServiceController[] GetServices()
        {
            var list = new List<ServiceController>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Services))
                if (key != null)
                    foreach (string name in key.GetSubKeyNames())
                        list.Add(new ServiceController(name));
            return list.ToArray();
        }

        public string DisplayName
        {
            get { return (string)GetValue("DisplayName") ?? name; }
        }

        public ServiceControllerStatus Status
        {
            get { return Processes().Length > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
                throw new InvalidOperationException("An instance of the service " + name + " is already running.");
            Process.Start(new ProcessStartInfo(ImagePath) { UseShellExecute = false });
        }

        /// <summary>
        /// Kills the image's processes, unlike Windows, which sends the service a stop request.
        /// </summary>
        public void Stop()
        {
            foreach (Process p in Processes())
            {
                p.Kill();
                p.WaitForExit();
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
                Thread.Sleep(100);
        }

        private string ImagePath
        {
            get
            {
                object path = GetValue("ImagePath");
                if (path == null)
                    throw new InvalidOperationException("Service " + name + " was not found on computer '.'.");
                return (string)path;
            }
        }

        private Process[] Processes()
        {
            return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ImagePath));
        }

        private object GetValue(string value)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Services + @"\" + name))
                return key == null ? null : key.GetValue(value);
        }
    }
}
