namespace Com.Obberex.Hardware.SerialScale.Interface
{
    /// <summary>
    /// 磅秤重量
    /// </summary>
    public class SerialScaleWeight
    {
        /// <summary>
        /// 获取到的秤的数据是否是稳定的数据
        /// </summary>
        public bool IsStable { get; set; }
         
        /// <summary>
        /// 不足报警
        /// </summary>
        public bool Underloaded { get; set; }
         
        /// <summary>
        /// 超重报警
        /// </summary>
        public bool Overloaded { get; set; }
         
        /// <summary>
        /// 皮重
        /// </summary>
        public int TareWeightGram { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public int WeightGram { get; set; }
 
        /// <summary>
        /// 单价
        /// </summary>
        public int UnitPriceCent { get; set; }

        /// <summary>
        /// 总价
        /// </summary>
        public int TotalPriceCent { get; set; }
    }
}
