namespace PelsaTec.Chat2010.Library
{
    public enum ChatState
    {
        None = 0,     //无状态
        Online = 1,   //上线状态
        Hide = 2,     //隐身状态
        Offline = 3 //下线状态
    }
}
