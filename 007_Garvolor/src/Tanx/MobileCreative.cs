/*
 * Defines the protobuf-net contract for a mobile creative message: a top-level object with a
 * required version and request id, an optional view type, and a repeated list of Creative entries.
 * Each Creative holds optional image, text and link strings, a list of category ids and a list of
 * Attr name-value pairs, so the data nests three levels deep, with each level written as a
 * length-delimited submessage inside its parent's field. protobuf-net maps properties to wire
 * fields by the tag numbers in ProtoMember, and every class keeps unknown fields in its own
 * extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Tanx
{
    #region Messages

        /// <summary>
        /// ADX针对一次广告请求向DSP返回的竞价响应请求
        /// 历史版本：No:0 修改日期：2011-04-25 修改内容：添加注释。
        /// 当前版本：No:1 修改日期：2012-05-21 修改内容：
        /// （1）修改enum code中的数值范围：
        /// OS: 1-512
        /// API: 1-256
        /// VENDOR:1-1024
        /// DEVICE: 1-512
        /// TERMINAL: 1-256
        /// BOOLEAN :1-16
        /// GENDER: 1-8
        /// 
        /// （2）添加终端特征OS_VER， VENDOR
        /// 
        /// （3）AppData中的name修改为app_id
        /// 
        ///  (4) AD_APP_STORE_TYPE中添加HTTP_PROTOCOL，APP_ID，其中HTTP_PROTOCOL为协议类型，APP_ID为存储
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MobileCreative")]
        public class MobileCreative : global::ProtoBuf.IExtensible
        {
            public MobileCreative() {}
            
            /// <summary>
            /// Required with no DefaultValue, so it is written on every serialization, including 0.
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
            /// No initializer, so this is null on a new instance until it is set.
            /// </summary>
            private string _bid;
            /// <summary>
            /// 请求惟一标识
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string bid
            {
              get { return _bid; }
              set { _bid = value; }
            }
            /// <summary>
            /// Optional with DefaultValue 0, and 0 is none of the listed view types: an unset value
            /// is left off the wire and reads back as 0, so 0 here means nothing was sent.
            /// </summary>
            private uint _view_type;
            /// <summary>
            /// CMG中的展示类型 (1,插屏 2,Banner 3,全屏 4，API直投)
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"view_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint view_type
            {
              get { return _view_type; }
              set { _view_type = value; }
            }
            /// <summary>
            /// Read-only list under tag 4: protobuf-net appends each decoded Creative to it, and
            /// callers add entries rather than assign a new list; an empty list writes nothing.
            /// </summary>
            private readonly global::System.Collections.Generic.List<Creative> _creatives = new global::System.Collections.Generic.List<Creative>();
            /// <summary>
            /// 素材信息 （可提供多个素材给ADX）
            /// </summary>
      [global::ProtoBuf.ProtoMember(4, Name=@"creatives", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<Creative> creatives
            {
              get { return _creatives; }
            }

            /// <summary>
            /// Unknown top-level fields are kept here so they can be written back unchanged.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One creative, nested as a submessage under tag 4 of MobileCreative; every one of its
            /// scalar fields is optional.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Creative")]
            public class Creative : global::ProtoBuf.IExtensible
            {
                public Creative() {}
                
                /// <summary>
                /// The string fields of Creative all start as "" and carry a matching DefaultValue,
                /// so any left empty add no bytes and read back as "" rather than null.
                /// </summary>
                private string _img_url = "";
                /// <summary>
                /// 图片链接
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"img_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string img_url
                {
                  get { return _img_url; }
                  set { _img_url = value; }
                }
                /// <summary>
                /// Kept as a string rather than a number, so an empty string, not 0, is what marks
                /// it as unset.
                /// </summary>
                private string _img_size = "";
                /// <summary>
                /// 图片大小（单位为字节）
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"img_size", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string img_size
                {
                  get { return _img_size; }
                  set { _img_size = value; }
                }
                private string _title = "";
                /// <summary>
                /// 信息流
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string title
                {
                  get { return _title; }
                  set { _title = value; }
                }
                private string _click_url = "";
                /// <summary>
                /// 点击转换追踪链接，最终生成的跳转URL格式如下：
                /// [CLICKURL] + url_encode("&dest=" + url_encode([DESTINATIONURL]))
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"click_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string click_url
                {
                  get { return _click_url; }
                  set { _click_url = value; }
                }
                /// <summary>
                /// Optional tag-5 string with the same "" default pattern as the other strings in
                /// Creative.
                /// </summary>
                private string _destination_url = "";


                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"destination_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string destination_url
                {
                    get { return _destination_url; }
                    set { _destination_url = value; }
                }

                /// <summary>
                /// Attr entries go out as nested submessages under tag 6, one per entry in list
                /// order; the list has no setter, so entries are added in place.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Attr> _attr = new global::System.Collections.Generic.List<Attr>();


                /// <summary>
                /// 网盟特征
                /// </summary>
                [global::ProtoBuf.ProtoMember(6, Name = @"attr", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<Attr> attr
                {
                    get { return _attr; }
                }

                private string _creative_id = "";
                /// <summary>
                /// 创意ID
                /// </summary>
                [global::System.ComponentModel.DefaultValue("")]
                [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"creative_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string creative_id
                {
                  get { return _creative_id; }
                  set { _creative_id = value; }
                }
                /// <summary>
                /// Not marked IsPacked, so each id is written with its own tag-8 varint; an empty
                /// list writes nothing.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _category = new global::System.Collections.Generic.List<int>();


                /// <summary>
                /// 广告的类别信息（本次不用处理该字段内容）：
                /// 传输的是ADX的类别，Baidu、Tago广告平台
                /// </summary>
                [global::ProtoBuf.ProtoMember(8, Name = @"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public List<int> category
                {
                    get { return _category; }
                }

                /// <summary>
                /// Each Creative keeps its own store of unknown fields, separate from the parent's.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
           
                    /// <summary>
                    /// A name-value pair nested two levels down, inside a Creative; both of its
                    /// fields are required.
                    /// </summary>
                    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Attr")]
                public class Attr : global::ProtoBuf.IExtensible
                {
                    public Attr() {}
                    
                    /// <summary>
                    /// Required with no initializer: a new Attr holds null here until the caller
                    /// sets it.
                    /// </summary>
                    private string _name;
                    /// <summary>
                    /// 广告特征
                    /// </summary>
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public string name
                    {
                      get { return _name; }
                      set { _name = value; }
                    }
                    /// <summary>
                    /// Required as well and null until set, with the same rules as name.
                    /// </summary>
                    private string _value;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public string value
                    {
                      get { return _value; }
                      set { _value = value; }
                    }
                    /// <summary>
                    /// Unknown fields inside a single Attr are kept here, separate from those of
                    /// its Creative.
                    /// </summary>
                    private global::ProtoBuf.IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }
  
            }

        }

    #endregion

}
