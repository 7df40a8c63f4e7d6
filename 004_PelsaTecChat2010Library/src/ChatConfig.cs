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
    }
}
