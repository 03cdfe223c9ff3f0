/*
 * Protobuf-net contracts for a bid request message, with nested messages for ad slots, user
 * attributes, private info, mobile context (including a device) and content categories, plus two
 * slot enums. Each property is bound to a field tag number, and the serializer reads and writes
 * the message by those tags, not by the property order in this class. Scalar fields start at the
 * value in their DefaultValue attribute, so a field missing from the wire reads back as that
 * value. Repeated fields are readonly lists that are never null. Nested messages are left null
 * when absent. Each type also keeps an extension object, so fields with tags not declared here are
 * kept in it rather than lost.
 */
namespace Tanx {
  // ===================================================================

  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"BidRequest")]
  public partial class BidRequest : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Field initializers run before the serializer fills in members, so every optional member
      /// already holds its declared default when reading begins, and each list exists and is empty.
      /// </summary>
      public BidRequest() {}
    
    /// <summary>
    /// The two IsRequired = true members, version and bid, have no DefaultValue, so protobuf-net
    /// writes them even when they hold 0 or an empty string.
    /// </summary>
    private int _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// No initializer, so bid is null on a newly built instance until it is assigned or read from
    /// the wire.
    /// </summary>
    private string _bid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string bid {
      get { return _bid; }
      set { _bid = value; }
    }
    /// <summary>
    /// A uint with TwosComplement is a plain varint, and the DefaultValue of 0 means a value of 0
    /// is left off the wire. So a request with is_test = 0 and one that never set it encode to the
    /// same bytes.
    /// </summary>
    private uint _is_test = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_test", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_test {
      get { return _is_test; }
      set { _is_test = value; }
    }
    private uint _is_ping = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_ping", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint is_ping {
      get { return _is_ping; }
      set { _is_ping = value; }
    }
    /// <summary>
    /// The tag is 3 even though this member is declared after tags 11 and 12. Only the tag number
    /// is the wire identity: a property can be renamed safely, but changing the number breaks
    /// compatibility with existing senders.
    /// </summary>
    private string _tid = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tid {
      get { return _tid; }
      set { _tid = value; }
    }
    private string _ip = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip {
      get { return _ip; }
      set { _ip = value; }
    }
    private string _user_agent = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_agent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string user_agent {
      get { return _user_agent; }
      set { _user_agent = value; }
    }
    /// <summary>
    /// This is a signed int with TwosComplement rather than zigzag encoding. A negative offset such
    /// as -480 therefore goes out as a ten-byte varint, while positive values stay short.
    /// </summary>
    private int _timezone_offset = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"timezone_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timezone_offset {
      get { return _timezone_offset; }
      set { _timezone_offset = value; }
    }
    /// <summary>
    /// The getter-only readonly list cannot be swapped for another, so callers add and clear items
    /// in place. Elements are not packed: each int is written under tag 14 on its own.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _user_vertical = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(14, Name=@"user_vertical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> user_vertical {
      get { return _user_vertical; }
    }
  
    /// <summary>
    /// Tag 19 sits here next to tid, away from its numeric order among the other tags.
    /// </summary>
    private uint _tid_version = default(uint);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"tid_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tid_version {
      get { return _tid_version; }
      set { _tid_version = value; }
    }
    /// <summary>
    /// Each URL is written as its own length-delimited entry under tag 6, and the list keeps the
    /// order it was read in. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _excluded_click_through_url = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"excluded_click_through_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> excluded_click_through_url {
      get { return _excluded_click_through_url; }
    }
  
    /// <summary>
    /// An empty string equals the DefaultValue, so an empty url is not written and a missing url
    /// reads back as "".
    /// </summary>
    private string _url = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string url {
      get { return _url; }
      set { _url = value; }
    }
    private uint _category = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint category {
      get { return _category; }
      set { _category = value; }
    }
    private uint _adx_type = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"adx_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint adx_type {
      get { return _adx_type; }
      set { _adx_type = value; }
    }
    private string _anonymous_id = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"anonymous_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string anonymous_id {
      get { return _anonymous_id; }
      set { _anonymous_id = value; }
    }
    private string _detected_language = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"detected_language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string detected_language {
      get { return _detected_language; }
      set { _detected_language = value; }
    }
    private int _category_version = default(int);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"category_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int category_version {
      get { return _category_version; }
      set { _category_version = value; }
    }
    /// <summary>
    /// One AdzInfo entry per ad slot, each written as a nested message under tag 10. Reading into
    /// an existing instance with a merge adds entries to what the list already holds instead of
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidRequest.AdzInfo> _adzinfo = new global::System.Collections.Generic.List<BidRequest.AdzInfo>();
    [global::ProtoBuf.ProtoMember(10, Name=@"adzinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidRequest.AdzInfo> adzinfo {
      get { return _adzinfo; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _excluded_sensitive_category = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(17, Name=@"excluded_sensitive_category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> excluded_sensitive_category {
      get { return _excluded_sensitive_category; }
    }
  
    /// <summary>
    /// This list is tag 20, while the excluded_sensitive_category list above is tag 17. The two are
    /// separate fields even though they share an element type.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _excluded_ad_category = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(20, Name=@"excluded_ad_category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> excluded_ad_category {
      get { return _excluded_ad_category; }
    }
  
    private string _hosted_match_data = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"hosted_match_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hosted_match_data {
      get { return _hosted_match_data; }
      set { _hosted_match_data = value; }
    }
    /// <summary>
    /// Each UserAttribute entry carries its own required id and an optional timestamp.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidRequest.UserAttribute> _user_attribute = new global::System.Collections.Generic.List<BidRequest.UserAttribute>();
    [global::ProtoBuf.ProtoMember(22, Name=@"user_attribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidRequest.UserAttribute> user_attribute {
      get { return _user_attribute; }
    }
  
    private string _page_session_id = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"page_session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string page_session_id {
      get { return _page_session_id; }
      set { _page_session_id = value; }
    }
    /// <summary>
    /// A repeated nested message. The class does nothing to the strings inside PrivateInfo beyond
    /// carrying them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidRequest.PrivateInfo> _private_info = new global::System.Collections.Generic.List<BidRequest.PrivateInfo>();
    [global::ProtoBuf.ProtoMember(24, Name=@"private_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidRequest.PrivateInfo> private_info {
      get { return _private_info; }
    }
  
    /// <summary>
    /// With DefaultValue(null), mobile is written only when it has been assigned, and it stays null
    /// after reading a request that has no tag 25. Code that reads mobile or mobile.device has to
    /// check for null first.
    /// </summary>
    private BidRequest.Mobile _mobile = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"mobile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BidRequest.Mobile mobile {
      get { return _mobile; }
      set { _mobile = value; }
    }
    /// <summary>
    /// Each ContentCategory entry requires both its id and its confidence level, which are tags 1
    /// and 2 inside the nested message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BidRequest.ContentCategory> _content_categories = new global::System.Collections.Generic.List<BidRequest.ContentCategory>();
    [global::ProtoBuf.ProtoMember(26, Name=@"content_categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BidRequest.ContentCategory> content_categories {
      get { return _content_categories; }
    }
  
    /// <summary>
    /// Holds wire fields whose tags match no member of this class. protobuf-net creates it only
    /// when createIfMissing is true, and writes its contents back out on serialization, so unknown
    /// fields pass through a read and a later write unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AdzInfo")]
    public partial class AdzInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Ad slot message nested in BidRequest. It has its own tag space, so its tag 1 is
        /// unrelated to the outer version field's tag 1.
        /// </summary>
        public AdzInfo() {}
        
      /// <summary>
      /// Required like the outer version: it is always written, even when it is 0.
      /// </summary>
      private uint _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint id {
        get { return _id; }
        set { _id = value; }
      }
      /// <summary>
      /// Required string with no initializer, so it is null until it is set or read.
      /// </summary>
      private string _pid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string pid {
        get { return _pid; }
        set { _pid = value; }
      }
      private string _size = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string size {
        get { return _size; }
        set { _size = value; }
      }
      /// <summary>
      /// The default here is 2, not 0. Serialization omits a value of 2, and a slot read without
      /// tag 4 gets 2 from this initializer. Setting 0 or 1 makes the field get written, for
      /// example ad_bid_count = 1 goes out as tag 4 with varint 1.
      /// </summary>
      private uint _ad_bid_count = 2;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ad_bid_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue((uint)2)]
      public uint ad_bid_count {
        get { return _ad_bid_count; }
        set { _ad_bid_count = value; }
      }
      /// <summary>
      /// A list of uint values under tag 5, each written as its own varint entry.
      /// </summary>
      private readonly global::System.Collections.Generic.List<uint> _view_type = new global::System.Collections.Generic.List<uint>();
      [global::ProtoBuf.ProtoMember(5, Name=@"view_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<uint> view_type {
        get { return _view_type; }
      }
    
      private readonly global::System.Collections.Generic.List<uint> _excluded_filter = new global::System.Collections.Generic.List<uint>();
      [global::ProtoBuf.ProtoMember(6, Name=@"excluded_filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<uint> excluded_filter {
        get { return _excluded_filter; }
      }
    
      /// <summary>
      /// A plain uint with a default of 0. A price of 0 is not written, so on the wire a 0 cannot
      /// be told apart from an absent value.
      /// </summary>
      private uint _min_cpm_price = default(uint);
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"min_cpm_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint min_cpm_price {
        get { return _min_cpm_price; }
        set { _min_cpm_price = value; }
      }
      /// <summary>
      /// The enum default is NA, the member whose value is 0. The slot location is therefore left
      /// out of the output unless it is FIRST_VIEW or OTHER_VIEW.
      /// </summary>
      private BidRequest.AdzInfo.Location _adz_location = BidRequest.AdzInfo.Location.NA;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"adz_location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(BidRequest.AdzInfo.Location.NA)]
      public BidRequest.AdzInfo.Location adz_location {
        get { return _adz_location; }
        set { _adz_location = value; }
      }
      /// <summary>
      /// Same pattern as adz_location. SCREEN_NA (0) is the default and is not written, while
      /// SCREEN_FIRST through SCREEN_OTHER are written as varints 1 to 6.
      /// </summary>
      private BidRequest.AdzInfo.ViewScreen _view_screen = BidRequest.AdzInfo.ViewScreen.SCREEN_NA;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"view_screen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(BidRequest.AdzInfo.ViewScreen.SCREEN_NA)]
      public BidRequest.AdzInfo.ViewScreen view_screen {
        get { return _view_screen; }
        set { _view_screen = value; }
      }
      private uint _page_session_ad_idx = default(uint);
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"page_session_ad_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint page_session_ad_idx {
        get { return _page_session_ad_idx; }
        set { _page_session_ad_idx = value; }
      }
      /// <summary>
      /// The unknown-field store for AdzInfo, kept apart from the one on the outer request.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// The ProtoEnum Value numbers, not the member order, decide what is written. Changing a
      /// Value changes what older readers and writers see.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Location")]
      public enum Location
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"NA", Value=0)]
        NA = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"FIRST_VIEW", Value=1)]
        FIRST_VIEW = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"OTHER_VIEW", Value=2)]
        OTHER_VIEW = 2
      }
        /// <summary>
        /// Values 1 to 5 name a screen in order, and 6 covers everything after the fifth.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ViewScreen")]
      public enum ViewScreen
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_NA", Value=0)]
        SCREEN_NA = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_FIRST", Value=1)]
        SCREEN_FIRST = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_SECOND", Value=2)]
        SCREEN_SECOND = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_THIRD", Value=3)]
        SCREEN_THIRD = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_FOURTH", Value=4)]
        SCREEN_FOURTH = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_FIFTH", Value=5)]
        SCREEN_FIFTH = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"SCREEN_OTHER", Value=6)]
        SCREEN_OTHER = 6
      }
      
    }
    
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserAttribute")]
    public partial class UserAttribute : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A pair made of a required uint id and an optional uint timestamp. Both are unsigned
        /// varints, so negative values cannot be stored.
        /// </summary>
        public UserAttribute() {}
        
      private uint _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint id {
        get { return _id; }
        set { _id = value; }
      }
      /// <summary>
      /// A default of 0, so a timestamp of 0 is not written and reads back as 0 when absent.
      /// </summary>
      private uint _timestamp = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint timestamp {
        get { return _timestamp; }
        set { _timestamp = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivateInfo")]
    public partial class PrivateInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Two optional strings, both defaulting to "" and left off the wire when empty.
        /// </summary>
        public PrivateInfo() {}
        
      private string _tanx_cnaui = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tanx_cnaui", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string tanx_cnaui {
        get { return _tanx_cnaui; }
        set { _tanx_cnaui = value; }
      }
      private string _risk_control = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"risk_control", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string risk_control {
        get { return _risk_control; }
        set { _risk_control = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mobile")]
    public partial class Mobile : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Optional mobile context that hangs off BidRequest.mobile. Its own members number 1 to 6
        /// and do not clash with the outer tags.
        /// </summary>
        public Mobile() {}
        
      /// <summary>
      /// A bool with DataFormat.Default is a varint 0 or 1. false matches the default and is not
      /// written.
      /// </summary>
      private bool _is_app = default(bool);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_app", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool is_app {
        get { return _is_app; }
        set { _is_app = value; }
      }
      private uint _ad_num = default(uint);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ad_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint ad_num {
        get { return _ad_num; }
        set { _ad_num = value; }
      }
      /// <summary>
      /// Keywords are kept in the order they were read. An empty list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _ad_keyword = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(3, Name=@"ad_keyword", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> ad_keyword {
        get { return _ad_keyword; }
      }
    
      private bool _is_fullscreen = default(bool);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_fullscreen", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool is_fullscreen {
        get { return _is_fullscreen; }
        set { _is_fullscreen = value; }
      }
      private string _package_name = "";
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"package_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string package_name {
        get { return _package_name; }
        set { _package_name = value; }
      }
      /// <summary>
      /// A nested message that stays null unless it is set or present on the wire, the same way the
      /// outer mobile member works.
      /// </summary>
      private BidRequest.Mobile.Device _device = null;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public BidRequest.Mobile.Device device {
        get { return _device; }
        set { _device = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Device")]
      public partial class Device : global::ProtoBuf.IExtensible {
          /// <summary>
          /// Device details. Every member is optional and has a default, so an empty Device message
          /// reads back with all strings set to "", the numbers at 0, and device_pixel_ratio at
          /// 1000.
          /// </summary>
          public Device() {}
          
        private string _platform = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform {
          get { return _platform; }
          set { _platform = value; }
        }
        private string _brand = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"brand", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string brand {
          get { return _brand; }
          set { _brand = value; }
        }
        private string _model = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string model {
          get { return _model; }
          set { _model = value; }
        }
        private string _os = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string os {
          get { return _os; }
          set { _os = value; }
        }
        private string _os_version = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string os_version {
          get { return _os_version; }
          set { _os_version = value; }
        }
        /// <summary>
        /// A uint with a default of 0, so 0 is not written.
        /// </summary>
        private uint _network = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"network", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint network {
          get { return _network; }
          set { _network = value; }
        }
        private int _operator = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"operator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int @operator {
          get { return _operator; }
          set { _operator = value; }
        }
        /// <summary>
        /// Longitude and latitude are carried as strings exactly as received. No numeric parsing or
        /// range check happens here.
        /// </summary>
        private string _longitude = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string longitude {
          get { return _longitude; }
          set { _longitude = value; }
        }
        private string _latitude = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string latitude {
          get { return _latitude; }
          set { _latitude = value; }
        }
        private string _device_size = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"device_size", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device_size {
          get { return _device_size; }
          set { _device_size = value; }
        }
        /// <summary>
        /// An empty string is the default, so an empty device_id is not written.
        /// </summary>
        private string _device_id = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device_id {
          get { return _device_id; }
          set { _device_id = value; }
        }
        /// <summary>
        /// The default is 1000 rather than 0, so the ratio reads back as 1000 when tag 12 is
        /// absent, and a value of 1000 is never written. Assigning 0 makes tag 12 get written with
        /// value 0.
        /// </summary>
        private int _device_pixel_ratio = (int)1000;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"device_pixel_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)1000)]
        public int device_pixel_ratio {
          get { return _device_pixel_ratio; }
          set { _device_pixel_ratio = value; }
        }
        /// <summary>
        /// The unknown-field store for Device, kept apart from the ones on Mobile and BidRequest.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContentCategory")]
    public partial class ContentCategory : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Both members are required, so each category is written with an id and a confidence level
        /// even when they are 0.
        /// </summary>
        public ContentCategory() {}
        
      private int _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int id {
        get { return _id; }
        set { _id = value; }
      }
      /// <summary>
      /// A signed int with TwosComplement, so a negative level would be written as a ten-byte
      /// varint. The class applies no range check.
      /// </summary>
      private int _confidence_level;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"confidence_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int confidence_level {
        get { return _confidence_level; }
        set { _confidence_level = value; }
      }
      /// <summary>
      /// The unknown-field store for each ContentCategory, held separately for every entry in the
      /// list.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  }
}
