namespace Garvolor.Framework.Cache
{
    public class CacheKeys
    {
        /// <summary>
        /// Ip数据库集合
        /// </summary>
        public const string iparea = "iparea";
        /// <summary>
        /// 未知IP的list，计算可匹配率
        /// </summary>
        public const string unknownip = "unknownip";
        /// <summary>
        /// 城市对应广告 cityid
        /// </summary>
        public const string tag_address_city = "tag:address:city:{0}";
        /// <summary>
        /// 省份对应广告 provinceid
        /// </summary>
        public const string tag_address_province = "tag:address:province:{0}";
        public const string tag_address_country = "tag:address:country:中国";
        /// <summary>
        /// 操作系统对应广告 ios
        /// </summary>
        public const string tag_client_ios = "tag:client:ios";
        /// <summary>
        /// 操作系统对应广告 android
        /// </summary>
        public const string tag_client_android = "tag:client:android";
        /// <summary>
        /// 操作系统对应广告 WP
        /// </summary>
        public const string tag_client_wp = "tag:client:wp";
        /// <summary>
        /// 所有
        /// </summary>
        public const string tag_client_all = "tag:client:all";
        /// <summary>
        /// 应用类型对应广告 tool 工具类
        /// </summary>
        public const string tag_apptype_tool = "tag:apptype:tool";
        /// <summary>
        /// 应用类型对应广告 game 游戏类
        /// </summary>
        public const string tag_apptype_game = "tag:apptype:game";
        /// <summary>
        /// 应用类型对应广告 read 阅读类
        /// </summary>
        public const string tag_apptype_read = "tag:apptype:read";
        /// <summary>
        /// 应用类型对应广告 ent 文化娱乐类
        /// </summary>
        public const string tag_apptype_ent = "tag:apptype:ent";
        /// <summary>
        /// 应用类型对应广告 trip 旅行类
        /// </summary>
        public const string tag_apptype_trip = "tag:apptype:trip";
        /// <summary>
        /// 应用类型对应广告 money 理财类
        /// </summary>
        public const string tag_apptype_money = "tag:apptype:money";
        /// <summary>
        /// 应用类型对应广告 auto 汽车
        /// </summary>
        public const string tag_apptype_auto = "tag:apptype:auto";
        /// <summary>
        /// 应用类型对应广告 lady 女人
        /// </summary>
        public const string tag_apptype_lady = "tag:apptype:lady";
        /// <summary>
        /// 应用类型对应广告 news 资讯
        /// </summary>
        public const string tag_apptype_news = "tag:apptype:news";
        /// <summary>
        /// 应用类型对应广告 life 居家生活
        /// </summary>
        public const string tag_apptype_life = "tag:apptype:life";
        /// <summary>
        /// 应用类型对应广告 sports 体育
        /// </summary>
        public const string tag_apptype_sports = "tag:apptype:sports";
        /// <summary>
        /// 应用类型对应广告 other 其他
        /// </summary>
        public const string tag_apptype_other = "tag:apptype:other";
        /// <summary>
        /// 应用对应广告 appid
        /// </summary>
        public const string tag_appid = "tag:appid:{0}";
        /// <summary>
        /// 应用对应广告 all广告都去，除appid的广告不去
        /// </summary>
        public const string tag_appid_all = "tag:appid:all";
        /// <summary>
        /// 模版Web web
        /// </summary>
        public const string tag_type_web = "tag:type:web";
        /// <summary>
        /// 模版App app
        /// </summary>
        public const string tag_type_app = "tag:type:app";
        /// <summary>
        /// 模版全屏 full
        /// </summary>
        public const string tag_type_full = "tag:type:full";
        /// <summary>
        /// 模版电话 call
        /// </summary>
        public const string tag_type_call = "tag:type:call";
        /// <summary>
        /// 广告类型对应广告 img 图片
        /// </summary>
        public const string tag_adtype_img = "tag:adtype:img";
        /// <summary>
        /// 广告类型对应广告 text 字符
        /// </summary>
        public const string tag_adtype_text = "tag:adtype:text";
        /// <summary>
        /// 广告类型对应广告 html5
        /// </summary>
        public const string tag_adtype_html5 = "tag:adtype:html5";
        /// <summary>
        /// 广告类型对应广告 gif
        /// </summary>
        public const string tag_adtype_gif = "tag:adtype:gif";
        /// <summary>
        /// 运营商对应广告 10086
        /// </summary>
        public const string tag_operator_10086 = "tag:operator:10086";
        /// <summary>
        /// 运营商对应广告 10010
        /// </summary>
        public const string tag_operator_10010 = "tag:operator:10010";
        /// <summary>
        /// 运营商对应广告 10000
        /// </summary>
        public const string tag_operator_10000 = "tag:operator:10000";
        /// <summary>
        /// 运营商对应广告 other
        /// </summary>
        public const string tag_operator_other = "tag:operator:other";
        /// <summary>
        /// 运营商对应广告 all
        /// </summary>
        public const string tag_operator_all = "tag:operator:all";
        /// <summary>
        /// 网络类型对应广告 2g
        /// </summary>
        public const string tag_net_2g = "tag:net:2g";
        /// <summary>
        /// 网络类型对应广告 3g
        /// </summary>
        public const string tag_net_3g = "tag:net:3g";
        /// <summary>
        /// 网络类型对应广告 wifi
        /// </summary>
        public const string tag_net_wifi = "tag:net:wifi";
        /// <summary>
        /// 网络类型对应广告 other
        /// </summary>
        public const string tag_net_other = "tag:net:other";
        /// <summary>
        /// 网络类型对应广告 4g
        /// </summary>
        public const string tag_net_4g = "tag:net:4g";
        /// <summary>
        /// 网络类型对应广告 all 所有
        /// </summary>
        public const string tag_net_all = "tag:net:all";
        /// <summary>
        /// 年龄段对应广告 18_
        /// </summary>
        public const string tag_age_18_ = "tag:age:18_";
        /// <summary>
        /// 年龄段对应广告 18_24
        /// </summary>
        public const string tag_age_18_24 = "tag:age:18_24";
        /// <summary>
        /// 年龄段对应广告 25_34
        /// </summary>
        public const string tag_age_25_34 = "tag:age:25_34";
        /// <summary>
        /// 年龄段对应广告 35_44
        /// </summary>
        public const string tag_age_35_44 = "tag:age:35_44";
        /// <summary>
        /// 年龄段对应广告 45_54
        /// </summary>
        public const string tag_age_45_54 = "tag:age:45_54";
        /// <summary>
        /// 年龄段对应广告 55_64
        /// </summary>
        public const string tag_age_55_64 = "tag:age:55_64";
        /// <summary>
        /// 年龄段对应广告 65_
        /// </summary>
        public const string tag_age_65_ = "tag:age:65_";
        /// <summary>
        /// 年龄段对应广告 all
        /// </summary>
        public const string tag_age_all = "tag:age:all";
        /// <summary>
        /// 性别对应广告 male
        /// </summary>
        public const string tag_sex_male = "tag:sex:male";
        /// <summary>
        /// 性别对应广告 female
        /// </summary>
        public const string tag_sex_female = "tag:sex:female";
        /// <summary>
        /// 广告型号对应广告 160x25
        /// </summary>
        public const string tag_display_160x25 = "tag:display:160x25";
        /// <summary>
        /// 广告型号对应广告 320x50
        /// </summary>
        public const string tag_display_320x50 = "tag:display:320x50";
        /// <summary>
        /// 广告型号对应广告 640x100
        /// </summary>
        public const string tag_display_640x100 = "tag:display:640x100";
        /// <summary>
        /// 广告型号对应广告 全部
        /// </summary>
        public const string tag_display_all = "tag:display:all";
        /// <summary>
        /// 广告型号对应广告
        /// </summary>
        public const string tag_display = "tag:display:{0}";
        /// <summary>
        /// SSP-广告信息
        /// </summary>
        public const string adsdk = "adsdk";
        /// <summary>
        /// 平台信息
        /// </summary>
        public const string adplatform = "adplatform";
        /// <summary>
        /// SQL中ADID的动态ID
        /// </summary>
        public const string tomssqladid = "tomssqladid";
        /// <summary>
        /// ADSDK方2级缓存
        /// 每天订单：结束付费
        /// </summary>
        public const string finishorder = "finishorder";
        /// <summary>
        /// ADSDK方2级缓存
        /// 每天订单：已超量
        /// </summary>
        public const string overorder = "overorder";
        /// <summary>
        /// ADSDK方2级缓存
        /// 当天点击量最高的adid
        /// </summary>
        public const string daymaxadid = "daymaxadid";
        /// <summary>
        /// ADSDK方2级缓存
        /// 当天某小时点击量最高的adid
        /// </summary>
        public const string hourmaxadid = "hourmaxadid:{0}";
        /// <summary>
        /// 上次请求的头部信息(Base)缓存
        /// </summary>
        public const string mobile_lastrequest = "mobile:{0}:lastrequest";
        /// <summary>
        /// 上次点击缓存
        /// </summary>
        public const string mobile_lastclick = "mobile:{0}:lastclick";
        /// <summary>
        /// 终端点击计数
        /// </summary>
        public const string mobile_clicknum = "mobile:{0}:clicknum";
        /// <summary>
        /// 终端曝光计数
        /// </summary>
        public const string mobile_shownum = "mobile:{0}:shownum";
        /// <summary>
        /// 终端上次曝光时间
        /// </summary>
        public const string mobile_lastshow = "mobile:{0}:lastshow";
        /// <summary>
        /// 终端曝光缓存
        /// redis效率低 set/get
        /// </summary>
        public const string mobile_show = "mobile:{0}:show";
        /// <summary>
        /// 终端点击缓存
        /// redis效率低 set/get
        /// </summary>
        public const string mobile_click = "mobile:{0}:click";
        /// <summary>
        /// 曝光跳转锁
        /// redis setnx
        /// </summary>
        public const string showlock = "mobile:{0}:s_lock";
        /// <summary>
        /// 点击跳转锁
        /// redis setnx
        /// </summary>
        public const string clicklock = "mobile:{0}:c_lock";
        /// <summary>
        /// 用来防止回调重复触发
        /// 半小时内的限购判断
        /// </summary>
        public const string mobile_lastcallback = "mobile:{0}:lastcallback";
        /// <summary>
        /// 刷单防刷
        /// 终端ip
        /// </summary>
        public const string brush_ip = "brush:{0}:ip";
        /// <summary>
        /// 刷单防刷
        /// 终端mediaSession
        /// </summary>
        public const string brush_session = "brush:{0}:session";
        /// <summary>
        /// 订单状态
        /// </summary>
        public const string order_state = "order:{0}:state";
        /// <summary>
        /// 订单付款模式
        /// </summary>
        public const string order_paymodeltype = "order:{0}:paymodeltype";
        /// <summary>
        /// 订单投放媒体类型
        /// </summary>
        public const string order_putinmodeltype = "order:{0}:putinmodeltype";
        /// <summary>
        /// 广告单价
        /// </summary>
        public const string ad_orderprice = "ad:{0}:orderprice";
        /// <summary>
        /// 广告付款模式
        /// </summary>
        public const string ad_paymodeltype = "ad:{0}:paymodeltype";
        /// <summary>
        /// 广告投放媒体类型
        /// </summary>
        public const string ad_putinmodeltype = "ad:{0}:putinmodeltype";
        /// <summary>
        /// 广告ID
        /// </summary>
        public const string ad_id = "ad:{0}:id";
        /// <summary>
        /// 广告主ID
        /// </summary>
        public const string ad_advertiserid = "ad:{0}:advertiserid";
        /// <summary>
        /// 广告开始投放时间
        /// </summary>
        public const string ad_putinstarttime = "ad:{0}:putinstarttime";
        /// <summary>
        /// 广告结束投放时间
        /// </summary>
        public const string ad_putinendtime = "ad:{0}:putinendtime";
        /// <summary>
        /// 广告实际展示量
        /// </summary>
        public const string ad_realshownum = "ad:{0}:realshownum";
        /// <summary>
        /// 广告实际点击量
        /// </summary>
        public const string ad_realclicknum = "ad:{0}:realclicknum";
        /// <summary>
        /// 广告上次更新时间
        /// </summary>
        public const string ad_lastupdate = "ad:{0}:lastupdate";
        /// <summary>
        /// 广告的tag
        /// </summary>
        public const string ad_tags = "ad:{0}:tags";
        /// <summary>
        /// 广告请求总量
        /// </summary>
        public const string ad_requestnum = "ad:{0}:requestnum";
        /// <summary>
        /// 广告出价
        /// </summary>
        public const string ad_price = "ad:{0}:price";
        /// <summary>
        /// 指明广告的的经纬度范围
        /// </summary>
        public const string ad_longlatlist = "ad:{0}:longlatlist";
        /// <summary>
        /// 广告已计费展示数（实际计费）
        /// </summary>
        public const string ad_showbillingnum = "ad:{0}:showbillingnum";
        /// <summary>
        /// 广告已计费点击数（实际计费）
        /// </summary>
        public const string ad_clickbillingnum = "ad:{0}:clickbillingnum";
        /// <summary>
        /// 订单ID
        /// </summary>
        public const string ad_orderid = "ad:{0}:orderid";
        /// <summary>
        /// 广告无效点击量
        /// </summary>
        public const string ad_invalidclicknum = "ad:{0}:invalidclicknum";
        /// <summary>
        /// 广告无效展示量
        /// </summary>
        public const string ad_invalidshowknum = "ad:{0}:invalidshownum";
        /// <summary>
        /// 广告body，不包含入库和出库日志
        /// </summary>
        public const string ad_json = "ad:{0}:json";
        /// <summary>
        /// 广告body，不包含入库和出库日志
        /// </summary>
        public const string ad_xml = "ad:{0}:xml";
        /// <summary>
        ///  BID：竞拍出价
        /// </summary>
        public const string ad_rtb = "ad:{0}:rtb";
        /// <summary>
        /// 广告位置
        /// 0：默认未投放
        /// 1：投放到广告位
        /// 2：投放到banner
        /// </summary>
        public const string ad_adspace = "ad:{0}:adspace";
        /// <summary>
        /// 大平台广告覆盖
        /// </summary>
        public const string adcoverage = "adcoverage";
        /// <summary>
        /// 时段对应广告
        /// </summary>
        public const string tag_putintime = "tag:putintime:{0}:{1}";
        /// <summary>
        /// 投放模式，按时间投放广告 第1小时
        /// </summary>
        public const string tag_putintime_00 = "tag:putintime:00";
        /// <summary>
        /// 投放模式，按时间投放广告 第2小时
        /// </summary>
        public const string tag_putintime_01 = "tag:putintime:01";
        /// <summary>
        /// 投放模式，按时间投放广告 第3小时
        /// </summary>
        public const string tag_putintime_02 = "tag:putintime:02";
        /// <summary>
        /// 投放模式，按时间投放广告 第4小时
        /// </summary>
        public const string tag_putintime_03 = "tag:putintime:03";
        /// <summary>
        /// 投放模式，按时间投放广告 第5小时
        /// </summary>
        public const string tag_putintime_04 = "tag:putintime:04";
        /// <summary>
        /// 投放模式，按时间投放广告 第6小时
        /// </summary>
        public const string tag_putintime_05 = "tag:putintime:05";
        /// <summary>
        /// 投放模式，按时间投放广告 第7小时
        /// </summary>
        public const string tag_putintime_06 = "tag:putintime:06";
        /// <summary>
        /// 投放模式，按时间投放广告 第8小时
        /// </summary>
        public const string tag_putintime_07 = "tag:putintime:07";
        /// <summary>
        /// 投放模式，按时间投放广告 第9小时
        /// </summary>
        public const string tag_putintime_08 = "tag:putintime:08";
        /// <summary>
        /// 投放模式，按时间投放广告 第10小时
        /// </summary>
        public const string tag_putintime_09 = "tag:putintime:09";
        /// <summary>
        /// 投放模式，按时间投放广告 第11小时
        /// </summary>
        public const string tag_putintime_10 = "tag:putintime:10";
        /// <summary>
        /// 投放模式，按时间投放广告 第12小时
        /// </summary>
        public const string tag_putintime_11 = "tag:putintime:11";
        /// <summary>
        /// 投放模式，按时间投放广告 第13小时
        /// </summary>
        public const string tag_putintime_12 = "tag:putintime:12";
        /// <summary>
        /// 投放模式，按时间投放广告 第14小时
        /// </summary>
        public const string tag_putintime_13 = "tag:putintime:13";
        /// <summary>
        /// 投放模式，按时间投放广告 第15小时
        /// </summary>
        public const string tag_putintime_14 = "tag:putintime:14";
        /// <summary>
        /// 投放模式，按时间投放广告 第16小时
        /// </summary>
        public const string tag_putintime_15 = "tag:putintime:15";
        /// <summary>
        /// 投放模式，按时间投放广告 第17小时
        /// </summary>
        public const string tag_putintime_16 = "tag:putintime:16";
        /// <summary>
        /// 投放模式，按时间投放广告 第18小时
        /// </summary>
        public const string tag_putintime_17 = "tag:putintime:17";
        /// <summary>
        /// 投放模式，按时间投放广告 第19小时
        /// </summary>
        public const string tag_putintime_18 = "tag:putintime:18";
        /// <summary>
        /// 投放模式，按时间投放广告 第20小时
        /// </summary>
        public const string tag_putintime_19 = "tag:putintime:19";
        /// <summary>
        /// 投放模式，按时间投放广告 第21小时
        /// </summary>
        public const string tag_putintime_20 = "tag:putintime:20";
        /// <summary>
        /// 投放模式，按时间投放广告 第22小时
        /// </summary>
        public const string tag_putintime_21 = "tag:putintime:21";
        /// <summary>
        /// 投放模式，按时间投放广告 第23小时
        /// </summary>
        public const string tag_putintime_22 = "tag:putintime:22";
        /// <summary>
        /// 投放模式，按时间投放广告 第24小时
        /// </summary>
        public const string tag_putintime_23 = "tag:putintime:23";
        /// <summary>
        /// body下的组成部分
        /// </summary>
        public const string ad_body = "ad:{0}:body";
        /// <summary>
        /// body下的组成部分 V2
        /// 包含人群定向
        /// </summary>
        public const string ad_body_v2 = "ad:{0}:body:v2";
        /// <summary>
        /// 广告展示massive素材
        /// </summary>
        public const string ad_showcount = "ad:{0}:showcount";
        /// <summary>
        /// 广告点击massive素材
        /// </summary>
        public const string ad_clickcount = "ad:{0}:clickcount";
        /// <summary>
        /// 会话ID
        /// </summary>
        public const string adsession = "adsession:{0}";
        /// <summary>
        /// 广告回调队列
        /// </summary>
        public const string queue_adcallback = "queue:adcallback";
        /// <summary>
        /// 第三方回调队列
        /// </summary>
        public const string queue_thirdcallback = "queue:thirdcallback";
        /// <summary>
        /// 服务器状态监控
        /// </summary>
        public const string log_info = "log:info";
        /// <summary>
        /// SDK方计费
        /// </summary>
        public const string sdkbill_click = "sdkbill:click";
        /// <summary>
        /// SDK方计费
        /// </summary>
        public const string sdkbill_show = "sdkbill:show";
        /// <summary>
        /// 视频支持格式 MIME
        /// </summary>
        public const string video_mine_flv = "video:mime:flv";
        /// <summary>
        /// 视频支持格式 MIME
        /// </summary>
        public const string video_mine_mp4 = "video:mime:mp4";
        /// <summary>
        /// 视频时长
        /// </summary>
        public const string video_time_15 = "video:time:15";
        /// <summary>
        /// 视频时长
        /// </summary>
        public const string video_time_30 = "video:time:30";
        /// <summary>
        /// 视频时长
        /// </summary>
        public const string video_time_45 = "video:time:45";
        /// <summary>
        /// 视频时长
        /// </summary>
        public const string video_time_60 = "video:time:60";
        /// <summary>
        /// 视频支持的宽高
        /// </summary>
        public const string video_size = "video:size:{0}";
        public const string info_assetvalue = "{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}";
        public const string info_asset = "info:asset:{0}";
        public const string info_imgsize = "info:size:{0}";
        public const string info_imgbigsize = "info:bigsize:{0}";
        /// <summary>
        /// banner广告
        /// </summary>
        public const string tag_adspace_banner = "tag:adspace:banner";
        /// <summary>
        /// 插屏广告
        /// </summary>
        public const string tag_adspace_insert = "tag:adspace:insert";
        /// <summary>
        /// 全屏广告
        /// </summary>
        public const string tag_adspace_full = "tag:adspace:full";
        /// <summary>
        /// 视频贴片
        /// </summary>
        public const string tag_adspace_video = "tag:adspace:video";
        /// <summary>
        /// 资讯推荐
        /// </summary>
        public const string tag_adspace_info = "tag:adspace:info";
        /// <summary>
        /// 普通手机
        /// </summary>
        public const string tag_devicetype_phone = "tag:devicetype:phone";
        /// <summary>
        /// PAD
        /// </summary>
        public const string tag_devicetype_pad = "tag:devicetype:pad";
        /// <summary>
        /// 终端IP黑名单
        /// </summary>
        public const string ip_blacklist = "ip:blacklist";



        /**统计*/


        /// <summary>
        /// 统计信息
        /// </summary>
        //Type是key，类型一共这几种
        //    请求	request	
        //    有合约	request_kpi
        //    有效请求	request_valid
        //    展現	show
        //    點擊	click
        //    未展现	noshow
        //    未點擊	noclick
        //    參與計費點擊	billingclick
        //    參與計費展現	billingshow
        //    无标识请求	nosession
        //    无标识点击	nosession_click
        //    无标识展现	nosession_show
        //    无定向请求	noplatform
        //    汇集请求 DV	assshow
        //    合并请求DV	assclick
        //    汇集请求 M	masshow
        //    合并请求M	masclick
        //    rmc集请求	rmcid
        //    sdk汇集请求	sdkversion
        //    非sdk汇集请求	nosdkversion
        public const string debugtotal = "debug:{0}:{1}";
        public const string daytotal = "daytotal:{0}:{1}";
        public const string day_request = "request";
        public const string day_request_kpi = "request_kpi";
        public const string day_request_valid = "request_valid";
        public const string day_show = "show";
        public const string day_click = "click";
        public const string day_noshow = "noshow";
        public const string day_noclick = "noclick";
        public const string day_billingclick = "billingclick";
        public const string day_billingshow = "billingshow";
        public const string day_nosession = "nosession";
        public const string day_nosession_click = "nosession_click";
        public const string day_nosession_show = "nosession_show";
        public const string noplatform = "noplatform";
        public const string day_assshow = "assshow";
        public const string day_assclick = "assclick";

        public const string day_masshow = "masshow";
        public const string day_masclick = "masclick";
        public const string rmcid = "rmcid";
        public const string sdkversion = "sdkversion";
        public const string nosdkversion = "nosdkversion";

        //某个PID的底价
        public const string adplatformprice = "adplatformprice:{0}";
        //某个PID的底价计费类型
        public const string adplatformpaymode = "adplatformpaymode:{0}";
        //某个广告主所属的PID
        public const string platform_private = "temp:private:{0}";
        //某个PID的公开广告类型列表
        public const string tag_platform_private = "tag:private:{0}";
        //所有PID的专享广告列表
        public const string platform_private_all = "temp:private:all";
        //订单余额
        public const string order_money = "order:{0}:money";
        //今日预算
        public const string money_total = "total";
        public const string money_balance = "balance";
        public const string money_used = "used";
        public const string money_unallocated = "unallocated";
        public const string money_unallocated_used = "unallocated_used";
        public const string money_unallocated_balance = "unallocated_balance";
        public const string order_adlist = "order:{0}:adlist";
        //广告排序
        public const string adscheduleinfo = "adschedule:info:{0}";
        //广告排序
        public const string adschedule_date = "adschedule:list:{0}:{1}";
        //广告每天预算
        public const string daybudget = "budget:ad:day:{0}";
        //广告原始每天预算
        public const string ori_daybudget = "ori:budget:ad:day:{0}";
        //广告每小时预算
        public const string hoursbudget = "budget:ad:hours:{0}";
        //订单开始日期
        public const string order_startdate = "order:{0}:startdate";
        //订单结束日期
        public const string order_enddate = "order:{0}:enddate";
        //某个小时花了多少钱
        public const string hoursusedmoney = "usedmoney:{0}:{1}:hours:{2}";
        //某天花了多少钱
        public const string dayusedmoney = "usedmoney:{0}:{1}:day";
        //某天花了多少钱
        public const string dayusedmoney_order = "usedmoney:{0}:day";
        public const string hoursusedmoney_order = "usedmoney:{0}:hours:{1}";
        //广告贴片    
        public const string adimagesize = "adimagesize:{0}";
        public const string notbudgetsday = "notbudgetsday:{0}";
        public const string adimg = "adimg";
        public const string adimgurl = "adimgurl";
        public const string app_lib = "app:lib:{0}";
        public const string tag_localapp = "tag:localapp:{0}";
        public const string tag_size = "tag:size:{0}";
        public const string app_local = "app:local:{0}";
        public const string app_type = "app:type:{0}";
        public const string tag_app = "tag:app:{0}:{1}";
        public const string app_adid = "app:adid:{0}";
        public const string app_toad = "app:toad:{0}";
        public const string app_nodingxiang = "app:nodingxiang:{0}";
        public const string app_novalue = "X";
        public const string bothcallback = "bothcallback";
        //停止自动分配媒体订单
        public const string isnotautomoney = "notautomoney";
        public const string order_showfredays = "order:{0}:showfredays";
        public const string order_clickfredays = "order:{0}:clickfredays";
        public const string order_showfre = "order:{0}:showfre";
        public const string order_clickfre = "order:{0}:clickfre";
        public const string order_fredays = "order:{0}:fredays";
        public const string order_clkfrestate = "order:{0}:clkfrestate";
        public const string fre_orderid_show = "fre:orderid:{0}:show";
        public const string fre_orderid_click = "fre:orderid:{0}:click";
        public const string tag_uuid = "tag:uuid:{0}";
        public const string fre_over_click = "fre:over:click:{0}";
        public const string fre_over_show = "fre:over:show:{0}";
        /// <summary>
        /// 订单的类型
        /// </summary>
        public const string order_selectapptype = "order:{0}:selectapptype";
        /// <summary>
        /// 出广告的ip信息
        /// </summary>
        public const string debugip = "debugip";
        /// <summary>
        /// debug
        /// </summary>
        public const string debugkey = "debug{0}";




        public const string rtb_bidset = "rtb:bidset";//竞价

        public const string rtb_status = "status";//开关
        public const string rtb_max = "maxprice";//出价
        public const string rtb_crt = "crt"; //最大返回数
        public const string rtb_gpr = "gpr"; //地理位置

        public const string rtb_rate_usd = "rtb:rate:USD";

        public const string automoney = "automoney";//AUTO
        public const string dsp_algo_order = "dsp:algo:order";//AUTO DSP抵价订单

        public const string dsp_order_price = "order:{0}:dspprice";//DSP抵价订单单价
        public const string dsp_adver_price = "dsp:adverprice:{0}"; // DSP媒体抵价系数

        public const string removeapi = "removeapi";

        public const string ad_bidprice = "ad:{0}:bidprice";  //当前xad的出价
        public const string ad_isdsp = "ad:{0}:dsp";  //当前xad是否为DSP
    }
}
