using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>实时播放列表</summary>
    public interface IRealTimeBroadcastList
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>广告主编号</summary>
        Int64 AdvertisersID { get; set; }
        
        
        /// <summary>广告创意编号</summary>
        Int64 ADCreativeID { get; set; }
        
        
        /// <summary>手机品牌编号</summary>
        Int64 MobilePhoneBrandsID { get; set; }
        
        
        /// <summary>手机品牌名称</summary>
        String MobilePhoneBrandsName { get; set; }
        
        
        /// <summary>手机型号编号</summary>
        Int64 MobilePhoneModelID { get; set; }
        
        
        /// <summary>手机背景</summary>
        String MobilePhoneBackgroundUrl { get; set; }
        
        
        /// <summary>手机型号名称</summary>
        String MobilePhoneModelName { get; set; }
        
        
        /// <summary>显示时间</summary>
        DateTime ShowTime { get; set; }
        
        
        /// <summary>是否Pid联网</summary>
        Int64 IsPid { get; set; }
        
        
        /// <summary>运营商名称</summary>
        String ISPName { get; set; }
        
        
        /// <summary>网络类型编号</summary>
        Int64 NetWorkModelID { get; set; }
        
        
        /// <summary>网络名称</summary>
        String NetWorkModelName { get; set; }
        
        
        /// <summary>介绍</summary>
        String Intro { get; set; }
        
        
        /// <summary>游戏特色图</summary>
        String APPScreenshotUrl { get; set; }
        
        
        /// <summary>投放位置</summary>
        Int32 ShowLocation { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
