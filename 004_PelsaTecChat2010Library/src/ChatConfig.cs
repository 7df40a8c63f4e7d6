using System;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 服务端配置（cfg_server.dat）
    /// </summary>
    public class ChatConfigServer
    {
    }

    /// <summary>
    /// 客户端配置（cfg_client.dat）
    /// </summary>
    public class ChatConfigClient
    {
        private string _LocalIP = "127.0.0.1";

        /// <summary>
        /// 本机监听地址
        /// </summary>
        public string LocalIP
        {
            get { return _LocalIP; }
            set { _LocalIP = value; }
        }
    }
}
