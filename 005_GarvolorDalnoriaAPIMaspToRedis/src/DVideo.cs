using System.Runtime.Serialization;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    /// <summary>
    /// 可投放的单个广告位的素材视频信息
    /// </summary>
    [DataContract(Namespace = "", Name = "video")]
    public class DVideo
    {
        /// <summary>
        /// 必需;视频的MIME类型(视频格式，包括rvm,3gp,mp4，其中mediabank平台仅支持3gp格式)
        /// </summary>
        [DataMember(Name = "mime", Order = 1)]
        public string mime { get; set; }
        /// <summary>
        /// 必需;视频时长
        /// </summary>
        [DataMember(Name = "duration", Order = 2)]
        public string duration { get; set; }
        /// <summary>
        /// 必需;播放窗口的宽度（宽度不超过1280）
        /// </summary>
        [DataMember(Name = "w", Order = 3)]
        public string w { get; set; }
        /// <summary>
        /// 必需;播放窗口的高度（高度不超过720）
        /// </summary>
        [DataMember(Name = "h", Order = 4)]
        public string h { get; set; }
        /// <summary>
        /// 必需;点击跳转物料页商城链接等。根据（点击类型）不同对应具体物料页，如CPM类，物料页为URL来源为商城商品页等连接
        /// 默认为NULL,需要获取当前UserAgent，生成新物料页，并增加Click_EN后的地址
        /// </summary>
        [DataMember(Name = "url", Order = 5)]
        public string url { get; set; }
        /// <summary>
        /// 必需;视频素材的地址
        /// </summary>
        [DataMember(Name = "video", Order = 6)]
        public string video { get; set; }
        /// <summary>
        /// 必需;付费模式的类型：CPC/CPM
        /// </summary>
        [DataMember(Name = "paymodeltype", Order = 7)]
        public string paymodeltype { get; set; }
        /// <summary>
        /// 必需;素材在SDK处理点击的类型:1在DSP用SDK处理本地的点击（自己开发的情况）;2在素材中单独生成补充的点击url用于SDK处理点击
        /// </summary>
        [DataMember(Name = "clktype", Order = 8)]
        public string clktype { get; set; }
        /// <summary>
        /// 必需;广告ID
        /// </summary>
        [DataMember(Name = "adid", Order = 9)]
        public string adid { get; set; }
    }
}
