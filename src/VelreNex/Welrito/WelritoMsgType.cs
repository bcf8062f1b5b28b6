using Wup;
using Wup.Jce;

namespace VelreNex.Welrito
{
    /// <summary>
    /// Implicit values: Unknown 0, WelritoEvent 1, WelritoEventWithParam 2.
    /// </summary>
    public enum WelritoMsgType
    {
        Unknown,                //未知类型
        WelritoEvent,            //海外事件
        WelritoEventWithParam,   //海外带参数事件
    }
}
