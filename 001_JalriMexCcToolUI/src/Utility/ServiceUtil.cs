using System;
using System.Linq;
using System.ServiceProcess;

namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// One Windows service, looked up by name through the service manager. sc is null when the
    /// service is not installed (or the system has no service manager).
    /// </summary>
    public class ServiceUtil
    {
        public ServiceController sc;

        private readonly string _name;

        public ServiceUtil(string name)
        {
            _name = name;
            try
            {
                sc = ServiceController.GetServices().FirstOrDefault(t => t.ServiceName == name);
            }
            catch (Exception ex)
            {
                Log.Error($"ServiceUtil=>{name}=>{ex.Message}");
            }
        }

        public ServiceControllerStatus GetStatus()
        {
            sc.Refresh();
            return sc.Status;
        }

        public void StartService()
        {
            sc.Start();
            sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(20));
        }

        public void StopService()
        {
            sc.Stop();
            sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(20));
        }

        /// <summary>
        /// Stops the service and removes it with the service manager's own tool (sc delete).
        /// </summary>
        public bool UninstallService()
        {
            try
            {
                if (GetStatus() != ServiceControllerStatus.Stopped)
                {
                    StopService();
                }
                CmdUtil.Execute($"sc delete \"{_name}\"", DirUtil.SvcDir, null);
                return new ServiceUtil(_name).sc == null;
            }
            catch (Exception ex)
            {
                Log.Error($"UninstallService=>{ex.Message}");
                return false;
            }
        }
    }
}
