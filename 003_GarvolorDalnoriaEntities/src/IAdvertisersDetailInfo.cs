using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主详情表-账户资金表（余额，可用，冻结等字段）
    /// </summary>
    public interface IAdvertisersDetailInfo
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>账户余额(将来使用)</summary>
        decimal AccountBalance { get; set; }
        /// <summary>可用余额(实际使用)</summary>
        decimal AvailableBalance { get; set; }
        /// <summary>冻结余额(账户冻结状态)</summary>
        decimal FreezeBalance { get; set; }
        /// <summary>广告主</summary>
        Advertisers Advertisers { get; set; }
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
