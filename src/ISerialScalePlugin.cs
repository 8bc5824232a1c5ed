namespace Com.Obberex.Hardware.SerialScale.Interface
{
    /// <summary>
    /// 获取秤的重量委托
    /// </summary>
    /// <param name="com">端口</param>
    /// <param name="type">协议类型</param>
    /// <param name="weight">获取到的值</param>
    public delegate void GetScaleWeightDelegate(string com, SerialScaleProtocolType type, SerialScaleWeight weight);

    /// <summary>
    /// 获取连接事件改变
    /// </summary>
    /// <param name="com">端口</param>
    /// <param name="eventType">事件类型</param>
    /// <param name="type">使用的协议</param>
    public delegate void GetSerialConnectionChangedDelegate(string com, SerialScaleConnectionType eventType, SerialScaleProtocolType type);

    /// <summary>
    /// 插件接口定义
    /// </summary>
    public interface ISerialScaleCom
    {
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="protocolType">磅秤类型</param>
        /// <param name="comPort">端口</param>
        /// <param name="baudRate">波特率</param>
        bool OpenSerialScale(SerialScaleProtocolType protocolType, string comPort, int baudRate);

        /// <summary>
        /// 关闭打开的端口
        /// </summary>
        void CloseSerialScale(string comPort);

        /// <summary>
        /// 打开端口转发
        /// </summary>
        bool OpenSerialScaleForwarding(string forwardingComPort, int baudRate, string sourcePort);

        /// <summary>
        /// 关闭打开的端口
        /// </summary>
        void CloseSerialScaleForwarding(string forwardingComPort);

        /// <summary>
        /// 获取磅秤端口信息
        /// </summary>
        SerialScaleConnectInfo GetScaleComInfo(string comPort);

        /// <summary>
        /// 去皮
        /// </summary>
        /// <param name="comPort">端口</param>
        void Tare(string comPort);

        /// <summary>
        /// 归零
        /// </summary>
        /// <param name="comPort">端口</param>
        void Zero(string comPort);

        /// <summary>
        /// 获取秤的重量事件
        /// </summary>
        event GetScaleWeightDelegate OnScaleWeightEvt;

        /// <summary>
        /// 磅秤连接变动事件
        /// </summary>
        event GetSerialConnectionChangedDelegate OnGetSerialConnectionChangedEvt;
    }
}
