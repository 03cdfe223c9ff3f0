/*
 * Defines the protobuf-net contract for a bid result: a top-level message with a required version
 * and request id, plus a repeated list of nested Res entries that each carry a slot id, an index,
 * an outcome code, a price and extra data. protobuf-net reads and writes it by the ProtoMember tag
 * numbers and places each Res as a submessage under tag 3. Each class keeps unknown fields in its
 * own extension object, so they pass through a read and a write unchanged.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Tanx

{
    #region Messages

        /// <summary>
        /// DMP针对一次磁力实时迁移API的返回对象
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BidResult")]
        public class BidResult : global::ProtoBuf.IExtensible
        {
            public BidResult() {}
            
            /// <summary>
            /// Required and with no DefaultValue, so it is written on every serialization, even
            /// when 0.
            /// </summary>
            private int _version;
            /// <summary>
            /// 协议版本号
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int version
            {
              get { return _version; }
              set { _version = value; }
            }
            /// <summary>
            /// No initializer, so a new BidResult holds null here until it is set.
            /// </summary>
            private string _bid;
            /// <summary>
            /// 请求id
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string bid
            {
              get { return _bid; }
              set { _bid = value; }
            }
            /// <summary>
            /// Results list under tag 3: created once and exposed without a setter, so
            /// deserialization appends into it and callers fill it with Add. With no entries,
            /// nothing is written for tag 3.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Res> _res = new global::System.Collections.Generic.List<Res>();
            [global::ProtoBuf.ProtoMember(3, Name=@"res", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Res> res
            {
              get { return _res; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One result entry; it carries the same adzinfo_id and ad_bid_count_idx fields as
            /// BidResponse.Ads, but under tags 1 and 2 here rather than 1 and 3 there.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Res")]
            public class Res : global::ProtoBuf.IExtensible
            {
                public Res() {}
                
                private uint _adzinfo_id;
                /// <summary>
                /// 广告位id
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adzinfo_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint adzinfo_id
                {
                  get { return _adzinfo_id; }
                  set { _adzinfo_id = value; }
                }
                private uint _ad_bid_count_idx;
                /// <summary>
                /// 一次返回多条广告时为必填字段，表示与adzinfo_id 关联唯一标识
                /// </summary>
                [global::System.ComponentModel.DefaultValue(default(uint))]
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ad_bid_count_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint ad_bid_count_idx
                {
                  get { return _ad_bid_count_idx; }
                  set { _ad_bid_count_idx = value; }
                }
                /// <summary>
                /// Because 0 is also the DefaultValue, a success code is never written on the wire,
                /// and a Res read without this field gets 0, so an absent code reads as success. A
                /// negative code in TwosComplement form takes ten bytes as a varint.
                /// </summary>
                private int _result_code;
                /// <summary>
                /// 竞价结果 0: 成功   其他为错误码
                /// </summary>
                [global::System.ComponentModel.DefaultValue(default(int))]
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int result_code
                {
                  get { return _result_code; }
                  set { _result_code = value; }
                }
                /// <summary>
                /// Optional with default 0: a price of 0 is skipped when writing and reads back as
                /// 0 when it is absent.
                /// </summary>
                private uint _result_price;
                /// <summary>
                /// 竞价胜出的广告能出的实际价格，用于后续收费  （分转换为元）
                /// </summary>
                [global::System.ComponentModel.DefaultValue(default(uint))]
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint result_price
                {
                  get { return _result_price; }
                  set { _result_price = value; }
                }
                /// <summary>
                /// Starts as "" to match its DefaultValue, so an empty value is not written and an
                /// absent one reads back as "", not null.
                /// </summary>
                private string _extend_data = "";
                /// <summary>
                /// 扩展字段：依以平台返回的扩展信息经过RTD返给DSP的信息
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"extend_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string extend_data
                {
                  get { return _extend_data; }
                  set { _extend_data = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        }

    #endregion

}
