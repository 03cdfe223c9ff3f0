using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 新版--广告-应用客户端-分发平台合同价格表
    /// </summary>
    public interface IADPlatformProviderContractPrice
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>曝光（展示）投放单价（千次/元）</summary>
        decimal ShowPutInPrice { get; set; }
        /// <summary>点击投放单价（千次/元）</summary>
        decimal ClickPutInPrice { get; set; }
        /// <summary>是否有效</summary>
        bool IsEffective { get; set; }
        /// <summary> 删除状态</summary>
        bool DeletionStateCode { get; set; }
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
