using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>曝光日志</summary>
    public interface IShowLog
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>用户唯一ID</summary>
        String OnlyKey { get; set; }
        
        
        /// <summary>操作系统编号</summary>
        Int64 OperaSystemID { get; set; }
        
        
        /// <summary>操作系统名称</summary>
        String OperaSystemName { get; set; }
        
        
        /// <summary>广告位标识</summary>
        Int64 ADPlatformProviderID { get; set; }
        
        
        /// <summary>广告位名称</summary>
        String ADPlatformProviderName { get; set; }
        
        
        /// <summary>广告计划编号</summary>
        Int64 Adid { get; set; }
        
        
        /// <summary>广告计划</summary>
        String ADName { get; set; }
        
        
        /// <summary>应用编号</summary>
        Int64 ApplicationID { get; set; }
        
        
        /// <summary>移动手机品牌编号</summary>
        Int64 MobilePhoneBrandID { get; set; }
        
        
        /// <summary>移动手机品牌</summary>
        String MobilePhoneBrandName { get; set; }
        
        
        /// <summary>移动手机型号</summary>
        String MobileModel { get; set; }
        
        
        /// <summary>IP地址</summary>
        String IPAddress { get; set; }
        
        
        /// <summary>记录进入时间</summary>
        DateTime RecordTime { get; set; }
        
        
        /// <summary>SDK版本编号</summary>
        Int64 SDKVersionID { get; set; }
        
        
        /// <summary>SDK版本号</summary>
        String SDKVersionNumber { get; set; }
        
        
        /// <summary>广告类型编号</summary>
        Int64 ADTypeID { get; set; }
        
        
        /// <summary>广告类型名称</summary>
        String ADTypeName { get; set; }
        
        
        /// <summary>投放类型编号</summary>
        Int64 ShowTypeID { get; set; }
        
        
        /// <summary>投放类型名称</summary>
        String ShowTypeName { get; set; }
        
        
        /// <summary>扣费类型编号</summary>
        Int64 BillTypeID { get; set; }
        
        
        /// <summary>扣费类型名称</summary>
        String BillTypeName { get; set; }
        
        
        /// <summary>是否PID</summary>
        Int64 IsPid { get; set; }
        
        
        /// <summary>联网运营商</summary>
        String ISPName { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
