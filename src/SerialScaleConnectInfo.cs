namespace Com.Obberex.Hardware.SerialScale.Interface
{
    /// <summary>
    /// Connection snapshot for one scale port, keyed by ComPort; IsOpened reports whether that port
    /// is currently open.
    /// </summary>
    public class SerialScaleConnectInfo
    {
        /// <summary>
        /// 端口
        /// </summary>
        public string ComPort { get; set; }
        /// <summary>
        /// 协议
        /// </summary>
        public SerialScaleProtocolType ProtocolType { get; set; }
        /// <summary>
        /// 连接断开状态
        /// </summary>
        public bool IsOpened { get; set; }
    }
}
