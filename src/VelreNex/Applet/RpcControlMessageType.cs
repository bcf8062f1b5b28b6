/*
 * Codes for RPC control messages. Values 0 to 11 are set explicitly, so each code stays fixed if
 * members are reordered.
 */
using Wup.Jce;

namespace VelreNex.Applet
{
    /// <summary>
    /// RPC控制类型枚举
    /// </summary>
    public enum RpcControlMessageType
    {
        Unknown = 0,
        CreateControl = 1,
        DestoryControl = 2,
        SetLayout = 3,
        CursorChanged = 4,
        ResizeEvent = 5,
        MouseEvent = 6,
        MouseWheelEvent = 7,
        KeyDownEvent = 8,
        KeyUpEvent = 9,
        KeyPressEvent = 10,        
        OnLayoutChange = 11,
    }
}
