/*
 * Opens a TCP port for all scopes in the current Windows Firewall profile. It creates the firewall
 * manager and the port object by ProgID through COM, and adds the port only when no listed entry
 * matches.
 */
namespace JalriMex.LabelBuild.Utility
{
    public class INetFwManger
    {
        public static void NetFwAddPorts(string name, int port)
        {
            NetFwTypeLib.INetFwMgr manger = (NetFwTypeLib.INetFwMgr)System.Activator.CreateInstance(System.Type.GetTypeFromProgID("HNetCfg.FwMgr"));
            NetFwTypeLib.INetFwOpenPort objPort = (NetFwTypeLib.INetFwOpenPort)System.Activator.CreateInstance(System.Type.GetTypeFromProgID("HNetCfg.FwOpenPort"));
            objPort.Name = name;//name
            objPort.Port = port;//端口
            objPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;//协议
            objPort.Scope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;//作用域
            objPort.Enabled = true;//激活
            bool flag = false;
            foreach (NetFwTypeLib.INetFwOpenPort item in manger.LocalPolicy.CurrentProfile.GloballyOpenPorts)
            {
                // The == here compares object references, not port numbers or names.
                if (objPort == item)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                // The port goes into whichever profile is current at call time.
                manger.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(objPort);
            }
        }
    }
}
