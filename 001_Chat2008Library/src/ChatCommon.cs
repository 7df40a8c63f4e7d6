/*
 * Static helpers for the chat client: native window calls, local address lookup, splitting
 * "ip:port" strings, framing serialized objects with a five-byte 0xff marker, loading images from
 * the startup folder and finding a free local port. GetObjectArray prepends the marker to
 * ZipTool's output; on receipt IsObjectStream recognizes the marker and GetObject strips it before
 * handing the rest back to ZipTool, so both sides must use this pair. GetFirstAvailablePort scans
 * upward from 5000, asking PortIsAvailable, which rebuilds the in-use list from PortIsUsed for
 * every candidate.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using PelsaTec.Chat2010.Library;


namespace Chat2008.Library
{
	/// <summary>
	/// 公共工具方法
	/// </summary>
	public class ChatCommon
	{
		[DllImport( "user32.dll", ExactSpelling=true, CharSet=CharSet.Auto )]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
		[DllImport( "user32.dll" )]
		public static extern bool  ShowWindow( IntPtr  hWnd, int  nCmdShow );
		[DllImport("user32.dll")]
		public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);

		#region 获取ip地址

		/// <summary>
		/// 获取本机ip
		/// </summary>
		/// <returns></returns>
		public static IPAddress GetNativeIP()
		{
			// Takes the first address the resolver lists for the local host name.
			IPAddress[] localIPs = Dns.GetHostByName(Dns.GetHostName()).AddressList; 
			return localIPs[0];
		}

		/// <summary>
		/// 尝试连接
		/// </summary>
		/// <param name="client"></param>
		/// <param name="hostIP"></param>
		/// <param name="hostPort"></param>
		public static void TryConnect(TcpClient client, string hostIP, int hostPort)
		{
			// Parse errors and connection failures are both swallowed, so the caller learns the
			// outcome only from the client's state.
			try
			{
				client.Connect(IPAddress.Parse(hostIP), hostPort);
			}
			catch
			{
			}
		}

		public static string GetIP(string endPoint)
		{
			string[] endPointInfo = ChatCommon.GetEndPointInfo(endPoint);
			if(endPointInfo != null && endPointInfo.Length >= 2)
                return endPointInfo[0];

			return string.Empty;
		}

	    private static string[] GetEndPointInfo(string endPoint)
	    {
	        if (endPoint != null)
	        {
	            return endPoint.Split(new char[] {':'});
	        }

	        // Null input gives an empty array, so callers see Length 0 rather than null.
	        return new string[] {};
	    }

        // 获取端口号
		public static string GetPort(string endPoint)
		{
		    string[] endPointInfo = ChatCommon.GetEndPointInfo(endPoint);
			if(endPointInfo != null && endPointInfo.Length >= 2)
				return endPointInfo[1];

			return string.Empty;
		}
		#endregion

		#region 序列化/反序列化
		/// <summary>
		/// 获取对象的字节数组
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static byte[] GetObjectArray(object o)
		{
			byte[] buff = ZipTool.CompressionObject(o);

			return AddObjectHeader(buff);
		}

		/// <summary>
		/// 添加头
		/// </summary>
		/// <param name="objectArray"></param>
		/// <returns></returns>
		private static byte[] AddObjectHeader(byte[] objectArray)
		{
			// 对象流头
			byte[] header = new byte[]{0xff, 0xff, 0xff, 0xff, 0xff};
			// Layout is five marker bytes then the payload, so a 10-byte payload becomes 15 bytes
			// with the payload starting at index 5.
			byte[] newObjectArray = new byte[objectArray.Length + header.Length];

			objectArray.CopyTo(newObjectArray, header.Length);

			header.CopyTo(newObjectArray, 0);

			return newObjectArray;
		}

		/// <summary>
		/// 判断是否是一个对象流
		/// </summary>
		/// <param name="bs"></param>
		/// <returns></returns>
		public static bool IsObjectStream(byte[] bs)
		{
			// At least one payload byte must follow the marker, so a bare 5-byte header is
			// rejected.
			if(bs.Length <= 5)
				return false;

			return (bs[0] == 0xff) && (bs[1]  == 0xff)
				&& (bs[2] == 0xff) && (bs[3]  == 0xff)
				&& (bs[4] == 0xff);
		}

		/// <summary>
		/// 将对象数组转换为对象
		/// </summary>
		/// <param name="objectStream"></param>
		/// <returns></returns>
		public static object GetObject(byte[] objectStream)
		{
			// Expects a stream already accepted by IsObjectStream; the first five bytes are
			// dropped without being checked.
			byte[] ObjectBuff = new byte[objectStream.Length -5];
	
			Array.Copy(objectStream, 5, ObjectBuff, 0, ObjectBuff.Length);

			return ZipTool.DecompressionObject(ObjectBuff);
		}

		#endregion
		#region 图像
		
		/// <summary>
		/// 获取图片文件夹路径
		/// </summary>
		public static string GetImagePath()
		{
            // The result ends with a separator so a file name can be appended directly.
            return System.Windows.Forms.Application.StartupPath + "\\image\\";
		}

		/// <summary>
		/// 获取图片
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static Image GetImage(string fileName)
		{
			try
			{
				string path = GetImagePath() + fileName;
				if(File.Exists(path))
				{
					return Image.FromFile(path);
				}

				// Missing files and load errors both yield a 1x1 bitmap, so callers get an Image
				// rather than null.
				return new Bitmap(1, 1);
			}
			catch
			{
				return new Bitmap(1, 1);
			}
		}
		#endregion

		#region 端口相关
		/// <summary>
		/// 获取第一个可用的端口
		/// </summary>
		/// <returns></returns>
		public static int GetFirstAvailablePort()
		{
			int MAX_PORT = 65535;
			int BEGIN_PORT = 5000;

			// Tries 5000 through 65534; the bound itself is not tried.
			for(int port = BEGIN_PORT; port < MAX_PORT; port ++)
			{
				// 如果端口可用
				if(PortIsAvailable(port))
				{
					return port;
				}
			}

			// -1表示没有可用端口
			return -1;
		}

		/// <summary>
		/// 获取系统中占用的端口
		/// </summary>
		/// <returns></returns>
		public static IList PortIsUsed()
		{
			// Gathers TCP listener ports, UDP listener ports and the local ports of active TCP
			// connections; a port may appear more than once.
			IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
			IPEndPoint[] ipEndPoints = properties.GetActiveTcpListeners();

			IList plist = new ArrayList();

			foreach (IPEndPoint endPoint in ipEndPoints)
			{

				plist.Add(endPoint.Port);

			}

			IPEndPoint[] ipUDP = properties.GetActiveUdpListeners();

			foreach (IPEndPoint endPoint in ipUDP)
			{
				plist.Add(endPoint.Port);

			}

			TcpConnectionInformation[] ipConnections = properties.GetActiveTcpConnections();

			foreach (TcpConnectionInformation  information in ipConnections)
			{
				plist.Add(information.LocalEndPoint.Port);
			}

			return plist;
		}

		/// <summary>
		/// 判断端口是否可用
		/// </summary>
		/// <param name="port"></param>
		/// <returns></returns>
		public static bool PortIsAvailable(int port)
		{
			bool isAvailable = true;
			// 在系统中获取此端口是否被使用
			IList plist = PortIsUsed();
			
			// A match from any protocol marks the port as taken.
			foreach (int p in plist)
			{
				// 是否被占用
				if (p == port)
				{
					isAvailable = false;
					break;
				}
			}

			return isAvailable;
		}
		#endregion 
	}
}
