using Garvolor.Dalnoria.Entities;
using System.Collections.Generic;

namespace Garvolor.Dalnoria.OSS.Business.Models
{
    /// <summary>
    /// 广告创意/素材的实体
    /// </summary>
    public class AdsCreativityModel
    {
        /// <summary>
        /// 广告创意
        /// </summary>
        public ADCreative ADCreative { get; set; }

        ///// <summary>
        ///// 创意点击效果明细
        ///// </summary>           
        public ADCreativeClickEffectDetail ADCreativeClickEffectDetail { get; set; }

        /// <summary>
        /// 素材要求系列（素材明细）
        /// </summary>
        public List<ADCreativeTypeDetail> ADCreativeTypeDetailList { get; set; }

    }
}
