using System.Runtime.Serialization;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    /// <summary>
    /// 可投放的单个广告位的素材信息
    /// </summary>   
    [DataContract(Namespace = "", Name = "info")]
    public class DInfo
    {
        /// <summary>
        /// 必需;取值：1、Banner广告； 2、插屏广告； 3、全屏广告
        /// </summary>
        [DataMember(Name = "model", Order = 1)]
        public string model { get; set; }
        /// <summary>
        /// 必需;点击跳转物料页商城链接等。根据（点击类型）不同对应具体物料页，如Banner类，物料页为URL来源为商城商品页等连接
        /// 默认为NULL,需要获取当前UserAgent，生成新物料页，并增加Click_EN后的地址
        /// </summary>
        [DataMember(Name = "url", Order = 2)]
        public string url { get; set; }
        /// <summary>
        /// 必需;小图源URL，物料小图大小，此处填的是物料的小图源地址，由于网络覆盖的原因可能产生延时和不显示的情况
        /// 用于制造物料页；HTML中需要Banner小图
        /// 如果有adtype.banner的情况，广告对应的UserAgent也会不同，因此做不到直接缓存，
        /// </summary>
        [DataMember(Name = "img", Order = 3)]
        public string img { get; set; }
        /// <summary>
        /// 必需;小图尺寸规格width*height
        /// </summary>
        [DataMember(Name = "size", Order = 4)]
        public string size { get; set; }
        /// <summary>
        /// 必需;大图源URL，物料大图大小，此处填的是物料的大图源地址，由于网络覆盖的原因可能产生延时和不显示的情况
        /// 主要用于插屏广告，淘宝屏
        /// </summary>
        [DataMember(Name = "bigimg", Order = 5)]
        public string bigimg { get; set; }
        /// <summary>
        /// 必需;大图尺寸规格 width*height
        /// </summary>
        [DataMember(Name = "bigsize", Order = 6)]
        public string bigsize { get; set; }
        /// <summary>
        /// 必需;物料标题
        /// </summary>
        [DataMember(Name = "title", Order = 7)]
        public string title { get; set; }
        /// <summary>
        /// 不必需;物料描述
        /// </summary>
        [DataMember(Name = "desc", Order = 8)]
        public string desc { get; set; }
        /// <summary>
        /// 不必需;作用于物料展示
        /// </summary>
        [DataMember(Name = "rating", Order = 9)]
        public string rating { get; set; }
        /// <summary>
        /// 必需;点击方式：0点击跳转 1APP内部功能;2广告包
        /// </summary>
        [DataMember(Name = "clktype", Order = 11)]
        public string clktype { get; set; }
        /// <summary>
        /// 不必需;价格
        /// </summary>
        [DataMember(Name = "price", Order = 12)]
        public string price { get; set; }
        /// <summary>
        /// 不必需;促销价格
        /// </summary>
        [DataMember(Name = "promoprice", Order = 13)]
        public string promoprice { get; set; }
        /// <summary>
        /// 不必需;销售额
        /// </summary>
        [DataMember(Name = "sell", Order = 15)]
        public string sell { get; set; }
        /// <summary>
        /// 不必需;是否商城产品（0 AD, 1 A店, 2 B店）
        /// </summary>
        [DataMember(Name = "ismall", Order = 16)]
        public string ismall { get; set; }
        /// <summary>
        /// 不必需;是否包邮
        /// </summary>
        [DataMember(Name = "ispostfree", Order = 17)]
        public string ispostfree { get; set; }
        /// <summary>
        /// 不必需;付费模式类型（默认为CPC）
        /// </summary>
        [DataMember(Name = "paymodeltype", Order = 18)]
        public string paymodeltype { get; set; }
        /// <summary>
        /// 必需;广告主订单ID
        /// </summary>
        [DataMember(Name = "adid", Order = 19)]
        public string adid { get; set; }
    }
}
