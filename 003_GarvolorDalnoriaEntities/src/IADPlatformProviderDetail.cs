using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告---应用客户端-广告平台信息详细表
    /// </summary>
    public interface IADPlatformProviderDetail
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台方ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>累计收益</summary>
        decimal CumulativeRevenue { get; set; }
        /// <summary>SDK数量</summary>
        int SDKNum { get; set; }
        /// <summary>SDK上传数量</summary>
        int SDKUploadNum { get; set; }
        /// <summary>SDK上传已审核总数</summary>
        int SDKAuditedNum { get; set; }
        /// <summary>SDK审核通过总条数</summary>
        int SDKAuditPassNum { get; set; }
        /// <summary>SDK上传未审核总条数</summary>
        int SDKNoAuditNum { get; set; }
        /// <summary>SDK停用总数</summary>
        int SDKStopNum { get; set; }
        /// <summary>SDK删除总数</summary>
        int SDKDeleteNum { get; set; }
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
