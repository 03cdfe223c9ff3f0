using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 请求头数据
    /// </summary>
    public interface IADRequestAPI
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>应用唯一标识</summary>
        string Appkey { get; set; }
        /// <summary>设备编号</summary>
        string Uuid { get; set; }
        /// <summary>客户端类型1:IOS(IPhone、IPad),2:Android,3:Windows Phone</summary>
        int Client { get; set; }
        /// <summary>IP地址</summary>
        string Ip { get; set; }
        /// <summary>经度 精确到小数点后6位</summary>
        string Long { get; set; }
        /// <summary>纬度 精确到小数点后6位</summary>
        string Lat { get; set; }
        /// <summary>应用分类</summary>
        int Category { get; set; }
        /// <summary>用户操作终端的软件版本</summary>
        string Version { get; set; }
        /// <summary>屏幕物理像素宽度与物理像素高度的比值</summary>
        string Density { get; set; }
        /// <summary>广告位宽度</summary>
        int Aw { get; set; }
        /// <summary>广告位高度</summary>
        int Ah { get; set; }
        /// <summary>物理像素宽度</summary>
        int Pw { get; set; }
        /// <summary>物理像素高度</summary>
        int Ph { get; set; }
        /// <summary>设备型号</summary>
        string Device { get; set; }
        /// <summary>创建日期</summary>
        DateTime CreatedOn { get; set; }
        /// <summary>创建人</summary>
        long CreatedBy { get; set; }
        /// <summary>创建人(姓名)</summary>
        string CreatedByName { get; set; }
        /// <summary>修改日期</summary>
        DateTime ModifiedOn { get; set; }
        /// <summary>修改人</summary>
        long ModifiedBy { get; set; }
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
