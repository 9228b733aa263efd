namespace Galrarix.Plugin.SwPropWrite.Core
{
    /// <summary>
    /// 管道收到消息时的回调, arg 为反序列化后的消息
    /// </summary>
    public delegate void ListenCallbackHander(object arg);
}
