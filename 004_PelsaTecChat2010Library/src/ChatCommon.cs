/*
 * Static helpers for the chat library: finding the local IPv4 address, splitting "host:port"
 * strings, framing objects as compressed byte arrays behind a five-byte marker, loading images
 * from the startup folder, and picking a free local port. GetObjectArray on the sending side pairs
 * with IsObjectStream and GetObject on the receiving side. Port selection calls PortIsAvailable
 * for each candidate, which rebuilds the used-port list from PortIsUsed every time.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace PelsaTec.Chat2010.Library
{
    public class ChatCommon
    {
        /// <summary>
        /// Win32 window functions from user32, for callers that bring a window to the front, change
        /// its show state or flash its taskbar entry.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

        public static IPAddress GetNativeIP()
        {
            // Resolves the local host name and returns the first IPv4 entry, falling back to the
            // first address of any family when none is IPv4.
            IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress[] ip = ipEntry.AddressList;
            //取第一个 IPv4 地址
            foreach (IPAddress address in ip)
                if (address.AddressFamily == AddressFamily.InterNetwork)
                    return address;
            return ip[0];
        }

        public static void TryConnect(TcpClient client, string hostIP, int hostPort)
        {
            // Any exception from parsing or connecting is swallowed, so the caller learns of
            // failure only through the client's own state, such as Connected.
            try
            {
                client.Connect(IPAddress.Parse(hostIP), hostPort);
            }
            catch {}
        }

        #region 获取终结点信息

        public static string GetIP(string endPoint)
        {
            // For "host:8000" the split yields two parts and this returns "host"; null or a string
            // without a colon gives fewer than two parts and an empty string.
            string[] info = GetEndPointInfo(endPoint);
            if (info != null && info.Length >= 2)
                return info[0];
            else
                return string.Empty;
        }

        private static string[] GetEndPointInfo(string endPoint)
        {
            if (endPoint == null)
                return new string[]{};
            return endPoint.Split(new char[] { ':' });
        }

        public static string GetPort(string endPoint)
        {
            string[] info = GetEndPointInfo(endPoint);
            if (info != null && info.Length >= 2)
                return info[1];
            else
                return string.Empty;
        }

        #endregion 

        #region 写入/读取Stream中的Object

        public static byte[] GetObjectArray(object o)
        {
            byte[] buffer = ZipTool.CompressionObject(o);
            return AddObjectHeader(buffer); 
        }

        private static byte[] AddObjectHeader(byte[] objectArray)
        {
            // Output is the payload shifted by five bytes behind a marker of five 255s; a 100-byte
            // payload gives a 105-byte array.
            byte[] temp = new byte[objectArray.Length + 5];
            byte[] aryHeader = new byte[5] { 255, 255, 255, 255, 255 };
            aryHeader.CopyTo(temp, 0);
            objectArray.CopyTo(temp, 5);
            return temp;
        }

        public static bool IsObjectStream(byte[] bs)
        {
            // Requires at least one byte after the marker, so a bare five-byte header is not
            // treated as an object.
            if (bs.Length > 5)
            {
                return (bs[0] == 255) && (bs[1] == 255) && (bs[2] == 255) && (bs[3] == 255) && (bs[4] == 255);
            }
            else
                return false;
        }

        public static object GetObject(byte[] objectStream)
        {

            // Drops the first five bytes and decompresses the rest without checking the marker, so
            // callers test IsObjectStream first.
            byte[] temp = new byte[objectStream.Length - 5];
            Array.Copy(objectStream, 5, temp, 0, temp.Length);
            return ZipTool.DecompressionObject(temp);
        }
        #endregion 

        public static string GetImagePath()
        {
            return System.Windows.Forms.Application.StartupPath + @"\image\";
        }

        public static System.Drawing.Image GetImage(string fileName)
        {
            // A missing file or any load error yields a 1x1 bitmap instead of null.
            try
            {
                string fullPath = GetImagePath() + fileName;
                if (File.Exists(fullPath))
                    return System.Drawing.Image.FromFile(fullPath);
                
                return new Bitmap(1, 1);
            }
            catch{
                return new Bitmap(1, 1);
            }
        }
        #region 端口扫描
        /// <summary>
        /// 在连续的端口上尝试打开端口
        /// </summary>
        public static int GetFirstAvailablePort()
        {
            int MAX_PORT = 65535;  // 正常情况下，端口不会大于这个数
            int PORT_START = 5000; // 设置一个开始端口，最好不要设置为太小的数
            // Tries ports 5000 through 65534 in order and returns the first one not in use, or -1
            // when all of them are taken.
            for (int port = PORT_START; port < MAX_PORT; port++)
            {
                if (PortIsAvailable(port)) return port;
            }
            return -1;
        }

        /// <summary>
        /// 列出IPv4上的所有活动的TCP/UDP端口。
        /// </summary>
        /// <returns>端口号数组</returns>
        public static IList PortIsUsed()
        {
            // Collects the ports of active TCP listeners, UDP listeners and the local side of
            // active TCP connections as boxed ints; duplicates are kept.
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipsTCP = ipGlobalProperties.GetActiveTcpListeners();
            IPEndPoint[] ipsUDP = ipGlobalProperties.GetActiveUdpListeners();
            TcpConnectionInformation[] tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();
            IList allPorts = new ArrayList();
            foreach (IPEndPoint ep in ipsTCP)
                allPorts.Add(ep.Port);
            foreach (IPEndPoint ep in ipsUDP)
                allPorts.Add(ep.Port);
            foreach (TcpConnectionInformation conn in tcpConnInfoArray)
                allPorts.Add(conn.LocalEndPoint.Port);
            return allPorts;
        }

        /// <summary>
        /// 检查指定端口是否已用
        /// </summary>
        /// <param name="port">端口号</param>
        /// <returns>true表示未用，false表示已用</returns>
        public static bool PortIsAvailable(int port)
        {
            // Rebuilds the used-port list on every call and scans it linearly for an exact match.
            bool isAvailable = true;
            IList portUsed = PortIsUsed();
            foreach (int p in portUsed)
            {
                if (p == port)
                {
                    isAvailable = false; break;
                }
            }
            return isAvailable;
        } 
        #endregion 
     
    }
}
