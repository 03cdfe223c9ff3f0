using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 2016版-日报表-今日/昨日概况
    /// </summary>
    public interface IADPPStatisticsOverView
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>数据类型：1:今日概况;2:昨日概况</summary>
        int DateType { get; set; }
        /// <summary>AD请求量</summary>
        long ADRequestNum { get; set; }
        /// <summary>AD曝光量</summary>
        long ADShowNum { get; set; }
        /// <summary>AD点击量</summary>
        long ADClickNum { get; set; }
        /// <summary>移动端数量</summary>
        long ADTerminalNum { get; set; }
        /// <summary>显示收益</summary>
        decimal ShowInCome { get; set; }
        /// <summary>点击收益</summary>
        decimal ClickInCome { get; set; }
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
