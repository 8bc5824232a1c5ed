/*
 * Connection change kinds sent to the connection-changed event; the default zero value means
 * DisConnected.
 */
namespace Com.Obberex.Hardware.SerialScale.Interface
{
    /// <summary>
    /// 连接改变类型
    /// </summary>
    public enum SerialScaleConnectionType
    {
        Reserved = -1,
        Connected = 1,
        DisConnected = 0
    }
}
