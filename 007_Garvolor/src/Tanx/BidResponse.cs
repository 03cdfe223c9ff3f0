/*
 * Defines the protobuf-net contract for a bid response: a top-level message with a required
 * version and bid identifier, plus a repeated list of nested Ads entries that each describe one ad
 * for an ad slot. protobuf-net reads and writes the classes by the tag numbers in their
 * ProtoMember attributes, and each Ads object goes on the wire as a length-delimited submessage
 * under tag 3 of the parent. Both classes implement IExtensible, so fields with tags they do not
 * declare are kept in a per-instance extension object instead of being dropped. Collections are
 * created with the object and have no setter, so callers fill them with Add.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Tanx

{
    #region Messages

        /// <summary>
        /// ADX针对一次广告请求向DSP返回的竞价响应请求
        ///   历史版本：No:0 修改日期：2011-04-25 修改内容：添加注释。
        ///   当前版本：No:1 修改日期：2011-05-25 修改内容：添加批量广告相关字段。
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BidResponse")]
        public class BidResponse : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// protobuf-net needs this parameterless constructor to create an empty instance before
            /// it fills in the properties from the wire.
            /// </summary>
            public BidResponse() {}
            
            /// <summary>
            /// Marked required and given no DefaultValue, so protobuf-net writes it on every
            /// serialization, even when it is 0; only the field number 1 appears on the wire, not
            /// the name.
            /// </summary>
            private int _version;
            /// <summary>
            /// 版本号
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int version
            {
              get { return _version; }
              set { _version = value; }
            }
            /// <summary>
            /// Unlike the optional strings in Ads, this has no initializer, so a new BidResponse
            /// holds null here until the caller sets it.
            /// </summary>
            private string _bid;
            /// <summary>
            /// 请求惟一标识,用于标识与ADRequest对应
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string bid
            {
              get { return _bid; }
              set { _bid = value; }
            }
            /// <summary>
            /// Read-only and created with the object: protobuf-net adds decoded entries to this
            /// same list, and callers use Add or Clear instead of replacing it. An empty list
            /// writes nothing for tag 3, so zero ads and an absent field read back the same way.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Ads> _ads = new global::System.Collections.Generic.List<Ads>();
            /// <summary>
            /// 广告正文
            /// 1、响应结果为0时，需要携带此结构；
            /// 2、此域为一个repeated结构，可以为0条，也可以同时携带多条，由应答的广告内容决定。
            /// </summary>
      [global::ProtoBuf.ProtoMember(3, Name=@"ads", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Ads> ads
            {
              get { return _ads; }
            }

            /// <summary>
            /// Holds fields whose tags this contract does not declare, so they survive a read
            /// followed by a write; it stays null until it is requested with createIfMissing set.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Explicit interface implementation, so it can be reached only through an IExtensible
            /// reference; Extensible.GetExtensionObject creates the store on demand and otherwise
            /// returns whatever is already there.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One ad entry, written as a length-delimited submessage under tag 3 of BidResponse;
            /// its tags 1 to 13 are numbered independently of the parent's tags.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Ads")]
            public class Ads : global::ProtoBuf.IExtensible
            {
                public Ads() {}
                
                /// <summary>
                /// Encoded as a varint: a slot id of 300 takes two value bytes (0xAC 0x02), while
                /// one of 100 takes a single byte.
                /// </summary>
                private uint _adzinfo_id;
                /// <summary>
                ///   **********4个必须字段，任何响应都必须携带该部分内容： ************
                /// 广告位ID
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adzinfo_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint adzinfo_id
                {
                  get { return _adzinfo_id; }
                  set { _adzinfo_id = value; }
                }
                /// <summary>
                /// Required, so it is written even when 0; as a uint it cannot carry a negative
                /// bid.
                /// </summary>
                private uint _max_cpm_price;
                /// <summary>
                /// DSP对此广告最高cpm出价（分转换为元）
                /// </summary>
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"max_cpm_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint max_cpm_price
                {
                  get { return _max_cpm_price; }
                  set { _max_cpm_price = value; }
                }
                /// <summary>
                /// Optional with DefaultValue 0, so protobuf-net skips writing it when it is 0, and
                /// a reader that finds it absent also gets 0; an index of 0 and an index that was
                /// never sent cannot be told apart.
                /// </summary>
                private uint _ad_bid_count_idx;
                /// <summary>
                /// 一次返回多条广告时为必填字段，表示与adzinfo_id关联唯一标识
                /// </summary>
                [global::System.ComponentModel.DefaultValue(default(uint))]
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ad_bid_count_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint ad_bid_count_idx
                {
                  get { return _ad_bid_count_idx; }
                  set { _ad_bid_count_idx = value; }
                }
                /// <summary>
                /// The initializer matches the DefaultValue of "", so an empty snippet is left off
                /// the wire and an absent one reads back as "" rather than null.
                /// </summary>
                private string _html_snippet = "";
                /// <summary>
                ///   ***********业内通用html模式，为非通栏广告： ******下面4个字段为业内通用html模式，为非通栏广告必填信息：**************
                /// HTML代码片段（或类XML片段，例如VAST广告）
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"html_snippet", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string html_snippet
                {
                  get { return _html_snippet; }
                  set { _html_snippet = value; }
                }
                /// <summary>
                /// Repeated string field: each URL is written as its own tag-5 entry in list order,
                /// and that order is kept on read.
                /// </summary>
                private readonly global::System.Collections.Generic.List<string> _click_through_url = new global::System.Collections.Generic.List<string>();
                /// <summary>
                /// 点击监控URL列表
                /// </summary>
                [global::ProtoBuf.ProtoMember(5, Name=@"click_through_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<string> click_through_url
                {
                  get { return _click_through_url; }
                }

                /// <summary>
                /// Not marked IsPacked, so each category is written with its own tag rather than as
                /// one packed block; nothing in this list limits how many entries it holds.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _category = new global::System.Collections.Generic.List<int>();
                /// <summary>
                /// 广告类别，可选，多个类别最多可定义3个，DSP传输广告类别，ADX根据不同ECPM计算一个广告只有一个类别。ADX有此类别数据到DMP的离线定向接口处，以便取回用户的真正意图
                /// </summary>
                [global::ProtoBuf.ProtoMember(6, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public List<int> category
                {
                  get { return _category; }
                }
          
                /// <summary>
                /// Same unpacked int encoding as category, but under tag 7.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _creative_type = new global::System.Collections.Generic.List<int>();
                /// <summary>
                /// creative广告类型，可选
                /// </summary>
                [global::ProtoBuf.ProtoMember(7, Name=@"creative_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public List<int> creative_type
                {
                  get { return _creative_type; }
                }
              
                /// <summary>
                /// The single strings from here to the end of Ads share one pattern: they start as
                /// "" with a matching DefaultValue, so leaving one unset costs no bytes on the
                /// wire.
                /// </summary>
                private string _network_guid = "";
                /// <summary>
                ///   *******************以下字段为应答可选字段*********************
                ///   *******************对于普通网盟环境，以下字段不需要携带 ******
                /// 广告交易网络注册ID（网盟类型）：ADX发起RTB请求时透传的数据，DSP会唯一识别RTB应答的网络注册id
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"network_guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string network_guid
                {
                  get { return _network_guid; }
                  set { _network_guid = value; }
                }
                private string _extend_data = "";
                /// <summary>
                /// 扩展字段：DSP不进行处理，ADX将该字段不做变化沿传，此字段为JSON格式，用来拓展RTB协议中未提供的kv，提高RTB性能
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"extend_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string extend_data
                {
                  get { return _extend_data; }
                  set { _extend_data = value; }
                }
                /// <summary>
                /// A list, unlike the single strings around it, so several landing URLs can be
                /// sent, each as its own tag-10 entry.
                /// </summary>
                private readonly global::System.Collections.Generic.List<string> _destination_url = new global::System.Collections.Generic.List<string>();
                /// <summary>
                /// 着陆页url，URL_ENCODE
                /// </summary>
                [global::ProtoBuf.ProtoMember(10, Name=@"destination_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<string> destination_url
                {
                  get { return _destination_url; }
                }
            
                private string _creative_id = "";
                /// <summary>
                /// 广告创意ID,可选域；这是ADX区分广告创意的具体信息，如果是文字广告或者富媒体广告，由广告主获取上传到广告主后台并产生此ID给ADX，商业分析可以对此进行统计分析
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"creative_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string creative_id
                {
                  get { return _creative_id; }
                  set { _creative_id = value; }
                }
                private string _resource_address = "";
                /// <summary>
                /// 曝光上报URLs
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"resource_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string resource_address
                {
                  get { return _resource_address; }
                  set { _resource_address = value; }
                }
                private string _feedback_address = "";
                /// <summary>
                /// 反馈地址
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"feedback_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string feedback_address
                {
                  get { return _feedback_address; }
                  set { _feedback_address = value; }
                }
                /// <summary>
                /// Each Ads entry has its own extension store, so unknown fields inside one ad stay
                /// with that ad.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        }

    #endregion

}
