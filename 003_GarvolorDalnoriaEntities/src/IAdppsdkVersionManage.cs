using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// SDK版本管理
    /// </summary>
    public interface IAdPPSdkVersionManage
    {
        #region 属性
        /// <summary>版本管理ID</summary>
        long ID { get; set; }
        /// <summary>广告平台ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>广告平台编码</summary>
        string ADPlatformProviderCode { get; set; }
        /// <summary>广告平台名称</summary>
        string ADPlatformName { get; set; }
        /// <summary>SDK版本编号</summary>
        string SDKVersionNumber { get; set; }
        /// <summary>客户端类型（1:IOS(IPhone、IPad),2:Android,3:Windows Phone）</summary>
        int Client { get; set; }
        /// <summary>客户端类型名字</summary>
        string ClientName { get; set; }
        /// <summary>交互方式:0：不值,1：H5交互 2：SDK交互</summary>
        string InteractiveMode { get; set; }
        /// <summary>交互方式名称</summary>
        string InteractiveModeName { get; set; }
        /// <summary>是否有效</summary>
        bool IsEffective { get; set; }
        /// <summary>是否启用：0：未启用 1：启用</summary>
        bool IsEnabled { get; set; }
        /// <summary>创建日期</summary>
        DateTime CreatedOn { get; set; }
        /// <summary>创建人</summary>
        string CreatedBy { get; set; }
        /// <summary>创建人(姓名)</summary>
        string CreatedByName { get; set; }
        /// <summary>修改日期</summary>
        DateTime ModifiedOn { get; set; }
        /// <summary>修改人</summary>
        string ModifiedBy { get; set; }
        /// <summary>修改人(姓名)</summary>
        string ModifiedByName { get; set; }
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
