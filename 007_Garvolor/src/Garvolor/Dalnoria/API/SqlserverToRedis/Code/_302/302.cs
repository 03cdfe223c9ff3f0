/*
 * DataContract types that map a response onto nested result, data and ad elements, in two shapes.
 * Result leads to an ad carrying a creative with display info, click infos and trackers. Result3
 * leads to an ad carrying an impid and a creative with link, adm and monitor parts. The Name
 * values set the wire element names, and Namespace "" keeps the elements out of the default
 * contract namespace. Members marked EmitDefaultValue false are left out when they are null.
 * Members with the same Order are written in alphabetical order of their names, and members
 * without an Order come before ordered ones.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code._302
{
    /// <summary>
    /// Result and Result3 share the element name result, so the caller's choice of type decides
    /// which ad shape is read or written.
    /// </summary>
    [DataContract(Namespace = "", Name = "result")]
    public class Result
    {
        [DataMember(Name = "status", Order = 1, EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "msg", Order = 2, EmitDefaultValue = false)]
        public string Msg { get; set; }

        /// <summary>
        /// Data has no EmitDefaultValue false, so a null Data is still written as an empty (nil)
        /// member.
        /// </summary>
        [DataMember(Name = "data", Order = 3)]
        public Data Data { get; set; }
    }

    [DataContract(Namespace = "", Name = "data")]
    public class Data
    {
        [DataMember(Name = "ad", Order = 3, EmitDefaultValue = false)]
        public Ad Ad { get; set; }
    }

    [DataContract(Namespace = "", Name = "ad")]
    public class Ad
    {
        /// <summary>
        /// The wire names differ from the property names: aid maps to Id and ts maps to TimeStamp.
        /// </summary>
        [DataMember(Name = "aid", Order = 2, EmitDefaultValue = false)]
        public String Id { get; set; }

        [DataMember(Name = "ts", Order = 3, EmitDefaultValue = false)]
        public String TimeStamp { get; set; }

        [DataMember(Name = "sessionid", Order = 4, EmitDefaultValue = false)]
        public String SessionId { get; set; }

        [DataMember(Name = "creative", Order = 5, EmitDefaultValue = false)]
        public Creative Creative { get; set; }
    }

    [DataContract(Namespace = "", Name = "creative")]
    public class Creative
    {
        [DataMember(Name = "cid", Order = 0, EmitDefaultValue = false)]
        public String Id { get; set; }

        [DataMember(Name = "ts", Order = 1, EmitDefaultValue = false)]
        public String TimeStamp { get; set; }

        [DataMember(Name = "displayinfo", Order = 2, EmitDefaultValue = false)]
        public DisplayInfo DisplayInfo { get; set; }

        /// <summary>
        /// Serialized as a list of clkinfo items, each carrying its own type, schema, app details
        /// and image list.
        /// </summary>
        [DataMember(Name = "clkinfos", Order = 3, EmitDefaultValue = false)]
        public List<Clkinfo> Clkinfos { get; set; }

        [DataMember(Name = "trackers", Order = 4, EmitDefaultValue = false)]
        public Trackers Trackers { get; set; }
    }

    [DataContract(Namespace = "", Name = "displayinfo")]
    public class DisplayInfo
    {
        /// <summary>
        /// Orders 100 to 106 only rank these members among themselves, so the output order is type,
        /// title, subtitle, icon, img, body, schema.
        /// </summary>
        [DataMember(Name = "type", Order = 100, EmitDefaultValue = false)]
        public string Type { get; set; }

        [DataMember(Name = "title", Order = 101, EmitDefaultValue = false)]
        public Title Title { get; set; }

        [DataMember(Name = "subtitle", Order = 102, EmitDefaultValue = false)]
        public String SubTitle { get; set; }

        [DataMember(Name = "icon", Order = 103, EmitDefaultValue = false)]
        public Icon Icon { get; set; }

        [DataMember(Name = "img", Order = 104, EmitDefaultValue = false)]
        public String Img { get; set; }

        [DataMember(Name = "body", Order = 105, EmitDefaultValue = false)]
        public String Body { get; set; }

        [DataMember(Name = "schema", Order = 106, EmitDefaultValue = false)]
        public String Clkschema { get; set; }
    }

    /// <summary>
    /// Neither member has an Order, so the order is alphabetical: schema, then text.
    /// </summary>
    [DataContract(Namespace = "")]
    public class Title
    {
        [DataMember(Name = "schema", EmitDefaultValue = false)]
        public String Clkschema { get; set; }

        [DataMember(Name = "text", EmitDefaultValue = false)]
        public String Text { get; set; }
    }

    [DataContract(Namespace = "")]
    public class Icon
    {
        [DataMember(Name = "schema", EmitDefaultValue = false)]
        public String Clkschema { get; set; }

        [DataMember(Name = "url", EmitDefaultValue = false)]
        public String Url { get; set; }
    }

    [DataContract(Namespace = "", Name = "clkinfo")]
    public class Clkinfo
    {
        [DataMember(Name = "type", Order = 200, EmitDefaultValue = false)]
        public string Type { get; set; }

        [DataMember(Name = "schema", Order = 201, EmitDefaultValue = false)]
        public string Clkschema { get; set; }

        [DataMember(Name = "appname", Order = 202, EmitDefaultValue = false)]
        public string Appname { get; set; }

        [DataMember(Name = "icon", Order = 203, EmitDefaultValue = false)]
        public string Icon { get; set; }

        [DataMember(Name = "url", Order = 204, EmitDefaultValue = false)]
        public string Url { get; set; }

        [DataMember(Name = "description", Order = 205, EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "tel", Order = 206, EmitDefaultValue = false)]
        public string Tel { get; set; }

        /// <summary>
        /// A public field rather than a property, which DataContract serialization handles in the
        /// same way.
        /// </summary>
        [DataMember(Name = "imgs", Order = 207, EmitDefaultValue = false)]
        public Img Imgs;
    }

    /// <summary>
    /// A collection contract, so Img serializes as an imgs element with one img child per string.
    /// </summary>
    [CollectionDataContract(Name = "imgs", Namespace = "", ItemName = "img")]
    public class Img : List<string>
    {

    }

    [DataContract(Namespace = "", Name = "trackers")]
    public class Trackers
    {
        /// <summary>
        /// Clicks and Display both have Order 300, so the alphabetical tie-break writes clicks
        /// before display. Neither member omits nulls.
        /// </summary>
        [DataMember(Name = "clicks", Order = 300)]
        public List<Click> Clicks { get; set; }

        [DataMember(Name = "display", Order = 300)]
        public Display Display { get; set; }
    }

    [DataContract(Namespace = "", Name = "click")]
    public class Click
    {
        /// <summary>
        /// Without an Order these are written alphabetically, schema before urls.
        /// </summary>
        [DataMember(Name = "schema")]
        public String Schema { get; set; }

        [DataMember(Name = "urls")]
        public Url Url;
    }

    /// <summary>
    /// Shared by Click and Display, and it serializes as a urls element with one url child per
    /// string.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "urls", ItemName = "url")]
    public class Url : List<string>
    {
    }

    [DataContract(Namespace = "", Name = "display")]
    public class Display
    {
        [DataMember(Name = "urls")]
        public Url Url;
    }

    [DataContract(Namespace = "", Name = "result")]
    public class Result3
    {
        [DataMember(Name = "status", Order = 1, EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "msg", Order = 2, EmitDefaultValue = false)]
        public string Msg { get; set; }

        [DataMember(Name = "data", Order = 3)]
        public Data3 Data { get; set; }
    }

    [DataContract(Namespace = "", Name = "data")]
    public class Data3
    {
        [DataMember(Name = "ad", Order = 3, EmitDefaultValue = false)]
        public Ad3 Ad { get; set; }
    }

    [DataContract(Namespace = "", Name = "ad")]
    public class Ad3
    {
        /// <summary>
        /// This ad has no aid. Its creative carries aid instead, at Creative3.aid.
        /// </summary>
        [DataMember(Name = "ts", Order = 1, EmitDefaultValue = false)]
        public String TimeStamp { get; set; }

        [DataMember(Name = "impid", Order = 2, EmitDefaultValue = false)]
        public String impid { get; set; }

        [DataMember(Name = "creative", Order = 3, EmitDefaultValue = false)]
        public Creative3 Creative { get; set; }
    }

    /// <summary>
    /// type and url share Order 1 and are written alphabetically, so the order is type, url, tel,
    /// packagename.
    /// </summary>
    [DataContract(Namespace = "", Name = "link")]
    public class Link
    {
        [DataMember(Name = "type", Order = 1, EmitDefaultValue = false)]
        public String type { get; set; }

        [DataMember(Name = "url", Order = 1, EmitDefaultValue = false)]
        public String url { get; set; }

        [DataMember(Name = "tel", Order = 2, EmitDefaultValue = false)]
        public String tel { get; set; }

        [DataMember(Name = "packagename", Order = 3, EmitDefaultValue = false)]
        public String packagename { get; set; }
    }

    [DataContract(Namespace = "", Name = "adm")]
    public class Adm
    {
        [DataMember(Name = "type", Order = 1, EmitDefaultValue = false)]
        public String type { get; set; }

        /// <summary>
        /// img and type share Order 1, so img is written before type.
        /// </summary>
        [DataMember(Name = "img", Order = 1, EmitDefaultValue = false)]
        public String img { get; set; }

        [DataMember(Name = "icon", Order = 2, EmitDefaultValue = false)]
        public String icon { get; set; }

        [DataMember(Name = "title", Order = 3, EmitDefaultValue = false)]
        public String title { get; set; }

        [DataMember(Name = "subtitle", Order = 4, EmitDefaultValue = false)]
        public String subtitle { get; set; }

        [DataMember(Name = "html", Order = 5, EmitDefaultValue = false)]
        public String html { get; set; }
    }

    [DataContract(Namespace = "", Name = "monitor")]
    public class Monitor
    {
        /// <summary>
        /// Both lists lack EmitDefaultValue false, so null lists are still written.
        /// </summary>
        [DataMember(Name = "iurl", Order = 1)]
        public List<string> iurl { get; set; }

        [DataMember(Name = "curl", Order = 2)]
        public List<string> curl { get; set; }
    }

    [DataContract(Namespace = "", Name = "creative")]
    public class Creative3
    {
        /// <summary>
        /// aid and link share Order 1 and are written alphabetically, aid first.
        /// </summary>
        [DataMember(Name = "aid", Order = 1, EmitDefaultValue = false)]
        public String aid { get; set; }

        [DataMember(Name = "link", Order = 1, EmitDefaultValue = false)]
        public Link Link { get; set; }

        [DataMember(Name = "adm", Order = 2, EmitDefaultValue = false)]
        public Adm adm { get; set; }

        [DataMember(Name = "monitor", Order = 3, EmitDefaultValue = false)]
        public Monitor monitor { get; set; }
    }
}
