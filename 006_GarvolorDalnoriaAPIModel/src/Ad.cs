/*
 * Describes the XML shapes of an ad's click details and tracking URLs, and of a statistics query
 * result with per-row counts of requests, impressions and clicks. Every contract has an empty
 * namespace, so elements carry no namespace. Clkinfo holds an Img list of picture strings.
 * Trackers holds Click entries and a Display, and both of these reuse the Url list of tracking
 * addresses. DataResult wraps a list of InfoResult rows and, like InfoResult, carries both
 * data-contract and XmlSerializer attributes with matching names, so either serializer yields the
 * same element names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Garvolor.Dalnoria.API.Model
{
    /// <summary>
    /// Every member sets EmitDefaultValue to false, so a null string or list is left out of the
    /// output instead of being written as a nil element. Orders 200 to 207 fix the element sequence
    /// for DataContractSerializer, which also expects that sequence when reading.
    /// </summary>
    [DataContract(Namespace = "", Name = "clkinfo")]
    public class Clkinfo
    {
        /// <summary>
        /// Declared first but given the highest Order, 207, so the imgs element is written after
        /// tel. Through the Img collection contract each picture string becomes an img child; for
        /// example, two strings give an imgs element holding two img elements.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "imgs", Order = 207)]
        public Img Imgs;

        /// <summary>
        /// 广告类型
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "type", Order = 200)]
        public string Type { get; set; }
        /// <summary>
        /// 广告跳转指令
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "schema", Order = 201)]
        public string Clkschema { get; set; }
        /// <summary>
        /// 应用app名称
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "appname", Order = 202)]
        public string Appname { get; set; }
        /// <summary>
        /// 应用app图标
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "icon", Order = 203)]
        public string Icon { get; set; }
        /// <summary>
        /// 广告跳转地址
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "url", Order = 204)]
        public string Url { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "description", Order = 205)]
        public string Description { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "tel", Order = 206)]
        public string Tel { get; set; }
    }

    /// <summary>
    /// 广告图片
    /// </summary>
    [CollectionDataContract(Name = "imgs", Namespace = "", ItemName = "img")]
    public class Img : List<string>
    {

    }

    /// <summary>
    /// 监测
    /// </summary>
    [DataContract(Namespace = "", Name = "trackers")]
    public class Trackers
    {

        /// <summary>
        /// 点击
        /// </summary>
        [DataMember(Name = "clicks", Order = 300)]
        public List<Click> Clicks { get; set; }
        /// <summary>
        /// 展示
        /// </summary>
        [DataMember(Name = "display", Order = 300)]
        public Display Display { get; set; }

    }
    /// <summary>
    /// 点击
    /// </summary>
    [DataContract(Namespace = "", Name = "click")]
    public class Click
    {

        /// <summary>
        /// Neither Click member sets an Order, so DataContractSerializer writes them alphabetically
        /// by contract name: schema first, then urls. EmitDefaultValue is not set to false here, so
        /// a null list is still written as an empty element marked nil.
        /// </summary>
        [DataMember(Name = "urls")]
        public Url Url;

        /// <summary>
        /// 监测指令
        /// </summary>
        [DataMember(Name = "schema")]
        public string Schema { get; set; }

    }
    /// <summary>
    /// 监测urls - 发送地址
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "urls", ItemName = "url")]
    public class Url : List<string>
    {

    }
    /// <summary>
    /// 展示
    /// </summary>
    [DataContract(Namespace = "", Name = "display")]
    public class Display
    {

        /// <summary>
        /// Uses the same Url collection as Click, so display and click trackers share the urls/url
        /// shape. A null list here is written as a nil element rather than omitted.
        /// </summary>
        [DataMember(Name = "urls")]
        public Url Url;

    }

    /// <summary>
    /// 数据信息对象
    /// </summary>
    [DataContract(Namespace = "", Name = "info")]
    public class InfoResult
    {
        /// <summary>
        /// 统计日期
        /// </summary>
        [XmlElement("date")]
        [DataMember(Name = "date", Order = 1)]
        public string StatisticsDate { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        [DataMember(Name = "devicetype", Order = 2)]
        [XmlElement("devicetype")]
        public int DeviceType { get; set; }
        /// <summary>
        /// 媒体类型
        /// </summary>
        [XmlElement("adspacetype")]
        [DataMember(Name = "adspacetype", Order = 3)]
        public int AdSpaceType { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        [DataMember(Name = "client", Order = 4)]
        [XmlElement("client")]
        public int Client { get; set; }

        /// <summary>
        /// appid
        /// </summary>
        [XmlElement("appid")]
        [DataMember(Name = "appid", Order = 5)]
        public string AppID { get; set; }
        /// <summary>
        /// 请求数
        /// </summary>
        [DataMember(Name = "request", Order = 7)]
        [XmlElement("request")]
        public long Request { get; set; }
        /// <summary>
        /// 展示数
        /// </summary>
        [DataMember(Name = "impression", Order = 8)]
        [XmlElement("impression")]
        public long Impression { get; set; }
        /// <summary>
        /// 点击数
        /// </summary>
        [DataMember(Name = "click", Order = 9)]
        [XmlElement("click")]
        public long Click { get; set; }
    }

    /// <summary>
    /// DataContractSerializer leaves Status and Msg out when they are null but always writes Data.
    /// Under XmlSerializer the XmlArray and XmlArrayItem attributes produce the same data element,
    /// with one info child per row.
    /// </summary>
    [DataContract(Namespace = "", Name = "result")]
    [XmlRoot("result")]
    public class DataResult
    {
        /// <summary>
        /// 结果状态
        /// </summary>
        [DataMember(Name = "status", Order = 1, EmitDefaultValue = false)]
        [XmlElement("status")]
        public string Status { get; set; }
        /// <summary>
        /// 错误描述信息
        /// </summary>
        [DataMember(Name = "msg", Order = 2, EmitDefaultValue = false)]
        [XmlElement("msg")]
        public string Msg { get; set; }
        /// <summary>
        /// 查询的信息数据
        /// </summary>
        [DataMember(Name = "data", Order = 3)]
        [XmlArray("data")]
        [XmlArrayItem("info")]
        public List<InfoResult> Data { get; set; }
    }
}
