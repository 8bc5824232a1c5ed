/*
 * Scale protocol identifiers: brand protocols count up from 256, so AclasCas is 257 and Qihua 264,
 * while the virtual scale is 512.
 */
namespace Com.Obberex.Hardware.SerialScale.Interface
{
    /// <summary>
    /// 磅秤品牌类型
    /// 新增品牌此处添加枚举
    /// 如果该品牌有不同协议名也添加到此处
    /// </summary>
    public enum SerialScaleProtocolType
    {
        NotSupport = 0, 

        ToledoDialog = 1 << 8, 
        AclasCas, 
        DahuaAcs,
        WinTec373,
        RongtaXy,
        Jianyu,
        ZoneScale,
        EntoamYt,
        Qihua,

        //虚拟秤(当作协议类型)
        VirtualScale = 1 << 9, 
    }
}
