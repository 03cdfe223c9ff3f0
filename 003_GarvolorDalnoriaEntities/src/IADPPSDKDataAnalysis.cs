using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 重要参数的流水。P1.3原DistributeAccountAmountDetail，改为ADPPSDKDataAnalysis
    /// 分发平台信息概况表（2016版）
    /// </summary>
    public interface IADPPSDKDataAnalysis
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>分发平台ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>SDKID</summary>
        long Sdkid { get; set; }
        /// <summary>日期</summary>
        DateTime AnalysisDate { get; set; }
        /// <summary>AD请求次数</summary>
        long ADRequestTotal { get; set; }
        /// <summary>AD显示次数</summary>
        long ADShowTotal { get; set; }
        /// <summary>AD点击次数</summary>
        long ADClickTotal { get; set; }
        /// <summary>移动端数量</summary>
        long MobileTerminalTotal { get; set; }
        /// <summary>代收款收益金额</summary>
        decimal IncomeTotalAmount { get; set; }
        #endregion
        #region 方法

        /// <summary>
        /// 表实体的扩展属性索引器
        /// </summary>
        /// <param name="name">扩展属性名</param>
        /// <returns>扩展属性值</returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
