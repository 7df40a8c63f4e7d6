using System;

namespace PelsaTec.Chat2010.Library
{
    /// <summary>
    /// 客户端之间传送的命令的基类
    /// </summary>
    [Serializable()]
    public class cmdBase
    {
    }
}
