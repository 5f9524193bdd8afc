using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace obmeno.Util
{
    public static class TestConnection
    {
        /// <summary>True when a TCP connection to host:port is made within timeoutMs; it is closed again at once.</summary>
        public static bool TestTcpConnection(string host, int port, int timeoutMs)
        {
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    IAsyncResult attempt = client.BeginConnect(host, port, null, null);
                    if (!attempt.AsyncWaitHandle.WaitOne(timeoutMs)) return false;
                    client.EndConnect(attempt);
                    return true;
                }
                catch (Exception) { return false; }
            }
        }
    }

    public static class CheckInternetConnection
    {
        /// <summary>True when a network interface other than loopback is up and its gateway answers a ping within timeoutMs.</summary>
        public static bool GetStatus(int timeoutMs)
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Down || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                foreach (GatewayIPAddressInformation gateway in ni.GetIPProperties().GatewayAddresses)
                {
                    try
                    {
                        using (Ping ping = new Ping())
                            if (ping.Send(gateway.Address, timeoutMs).Status == IPStatus.Success) return true;
                    }
                    catch (Exception) { }
                }
            }
            return false;
        }
    }
}
