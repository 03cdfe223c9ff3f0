/*
 * Carries an app's ad request and normalises and checks it before it is served. Validate runs in
 * two stages: first each required field is checked for presence and format, with some optional
 * ones filled with defaults, then a length pass caps every field. It returns at the first failure,
 * setting error to a message naming the parameter; on success error stays empty. Because it writes
 * defaults and a trimmed TimeStamp back into the properties, it changes the object, so it must run
 * before the values are used.
 */
using System;
using System.Runtime.Serialization;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.API.Model
{
    /// <summary>
    /// The empty namespace leaves the data contract's serialized elements without an XML namespace.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public class AdRequest
    {
        #region 声明变量
        /// <summary>
        /// 系统通过此字段控制返回数据格式，目前支持JSON格式和protobuf格式
        /// </summary>
        [DataMember]
        public string Format { get; set; }

        /// <summary>
        /// 时间戳（Unix时间戳）单位秒
        /// </summary>
        [DataMember]
        public string TimeStamp { get; set; }

        /// <summary>
        /// 请求签名（组成参照之前文档中附录介绍）
        /// </summary>
        [DataMember]
        public string Sign { get; set; }

        /// <summary>
        /// 媒体账号ID
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// 应用名称
        /// </summary>
        [DataMember]
        public string AppName { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        [DataMember]
        public string Uuid { get; set; }

        /// <summary>
        /// 客户端应用来源
        /// 1：GPS 
        /// 2：安卓第三方市场 
        /// 3：PC
        /// 4：IPhone 
        /// 5：IPad
        /// 6：IOS
        /// 7：IOS进不去
        /// 8：GOOGLEPLAY
        /// </summary>
        [DataMember]
        public string Client { get; set; }

        /// <summary>
        ///	标志运营商是
        /// 0：中国联通
        /// 1：中国移动
        /// 2：中国电信
        /// </summary>
        [DataMember]
        public string Operator { get; set; }

        /// <summary>
        /// 0：未知
        /// 1：WIFI
        /// 2：2G
        /// 3：3G
        /// </summary>
        [DataMember]
        public string Net { get; set; }

        /// <summary>
        /// 游戏请求时IP
        /// </summary>
        [DataMember]
        public string Ip { get; set; }

        /// <summary>
        /// GPS地位置
        /// </summary>
        [DataMember]
        public string Long { get; set; }

        /// <summary>
        /// GPS地位置
        /// </summary>
        [DataMember]
        public string Lat { get; set; }

        /// <summary>
        /// 分类ID
        /// </summary>
        [DataMember]
        public string Category { get; set; }

        /// <summary>
        /// Optional; Validate fills an empty value with a fixed placeholder and rejects anything
        /// over 20 characters.
        /// </summary>
        [DataMember]
        public string Os_version { get; set; }

        /// <summary>
        /// 屏幕密度：MDPI、HPDI、XHDPI
        /// </summary>
        [DataMember]
        public string Density { get; set; }

        /// <summary>
        /// 广告位宽
        /// </summary>
        [DataMember]
        public string Aw { get; set; }

        /// <summary>
        /// 广告位高
        /// </summary>
        [DataMember]
        public string Ah { get; set; }

        /// <summary>
        /// 设备分辨率宽
        /// </summary>
        [DataMember]
        public string Pw { get; set; }

        /// <summary>
        /// 设备分辨率高
        /// </summary>
        [DataMember]
        public string Ph { get; set; }

        /// <summary>
        /// 设备号码
        /// </summary>
        [DataMember]
        public string DeviceNum { get; set; }

        /// <summary>
        /// 媒资广告位类型(0:无 1:启动 2:应用列表 3:普通列表&应用详情 4:任务 5:视频 6:门户)
        /// </summary>
        [DataMember]
        public string AdSpaceType { get; set; }

        /// <summary>
        /// 设备类型(1:手机 2:平板 3:机顶盒)
        /// </summary>
        [DataMember]
        public string DeviceType { get; set; }

        /// <summary>
        /// SDK版本
        /// </summary>
        [DataMember]
        public string SdkVersion { get; set; }

        /// <summary>
        /// Required; Validate rejects an empty value or one over 100 characters.
        /// </summary>
        [DataMember]
        public string AppId { get; set; }

        /// <summary>
        /// 请求广告数量
        /// </summary>
        [DataMember]
        public string AdNum { get; set; }
        #endregion

        #region 自定义方法
        /// <summary>
        /// Returns true only if every check passes. Order decides which error is reported: a
        /// request missing both key and uuid reports key. The length pass reads .Length on Client,
        /// Operator, Net, AdSpaceType, Category, Aw, Ah, Uuid and AppId without null checks. That
        /// holds only because the first stage has already rejected or filled every empty one of
        /// them.
        /// </summary>
        public bool Validate(out string error)
        {
            error = string.Empty;
            if (string.IsNullOrEmpty(Key))
            {
                error = "缺少参数（key）";
                return false;
            }

            if (string.IsNullOrEmpty(Uuid))
            {
                // 缺少参数（uuid）
                error = "缺少参数（uuid）";
                return false;
            }

            if (string.IsNullOrEmpty(Client))
            {
                // 缺少参数（client）
                error = "缺少参数（client）";
                return false;
            }
            // Client must be numeric here and, in the length pass, a single character, so only
            // one-character codes such as "4" get through.
            if (!ValidateHelper.IsNumeric(Client))
            {
                // 参数（client）不规范
                error = "参数（client）不规范";
                return false;
            }

            // An absent Net is not an error: it becomes "3", which then passes the numeric and
            // one-character checks.
            if (string.IsNullOrEmpty(Net))
            {
                // 缺少参数（net）
                Net = "3";
            }
            if (!ValidateHelper.IsNumeric(Net))
            {
                // 参数（net）不规范
                error = "参数（net）不规范";
                return false;
            }

            // Operator, unlike Net, has no default and must be present and numeric.
            if (string.IsNullOrEmpty(Operator))
            {
                // 缺少参数（operator）
                error = "缺少参数（operator）";
                return false;
            }
            if (!ValidateHelper.IsNumeric(Operator))
            {
                // 参数（operator）不规范
                error = "参数（operator）不规范";
                return false;
            }

            if (string.IsNullOrEmpty(Ip))
            {
                // 缺少参数（ip）
                error = "缺少参数（ip）";
                return false;
            }
            // The address must satisfy IPHelper.IsIPAddress; an empty Ip never reaches this call.
            if (!IPHelper.IsIPAddress(Ip))
            {
                // ip格式错误（ip）
                error = "ip格式错误（ip）";
                return false;
            }

            // AdSpaceType is required and numeric, and the length pass later allows one character.
            if (string.IsNullOrEmpty(AdSpaceType))
            {
                // 缺少参数（adspacetype）
                error = "缺少参数（adspacetype）";
                return false;
            }
            if (!ValidateHelper.IsNumeric(AdSpaceType))
            {
                // 参数（adspacetype）不规范
                error = string.Format("参数（{0}）不规范", "adspacetype");
                return false;
            }

            if (string.IsNullOrEmpty(Category))
            {
                // 缺少参数（category）
                error = "缺少参数（category）";
                return false;
            }
            // Category must be numeric here, and the length pass allows at most two characters,
            // e.g. "12" passes and "123" fails.
            if (!ValidateHelper.IsNumeric(Category))
            {
                // 参数（category）不规范
                error = "参数（category）不规范";
                return false;
            }

            // The placeholder written here is two characters long, so it always clears the later
            // 20-character cap.
            if (string.IsNullOrEmpty(Os_version))
            {
                // 缺少参数（os_version）
                Os_version = "未知";
            }

            if (string.IsNullOrEmpty(Aw))
            {
                // 缺少参数（aw）
                error = "缺少参数（aw）";
                return false;
            }
            int intAw = 0;
            // Aw only has to parse as an int, so "0" and "-5" pass here. Its length is capped at
            // five characters later, so "123456" parses here but fails there.
            if (!int.TryParse(Aw, out intAw))
            {
                // 参数（aw）不规范
                error = string.Format("参数（{0}）不规范", "aw");
                return false;
            }


            if (string.IsNullOrEmpty(Ah))
            {
                // 缺少参数（ah）
                error = "缺少参数（ah）";
                return false;
            }
            int intAh = 0;
            // Ah follows the same rules as Aw.
            if (!int.TryParse(Ah, out intAh))
            {
                // 参数（ah）不规范
                error = string.Format("参数（{0}）不规范", "ah");
                return false;
            }

            if (string.IsNullOrEmpty(TimeStamp))
            {
                // 缺少参数（timestamp）
                error = "缺少参数（timestamp）";
                return false;
            }
            // A fractional timestamp is cut at its first dot, e.g. "1234567890.25" becomes
            // "1234567890", and the trimmed text replaces the property.
            if (TimeStamp.IndexOf('.') > -1)
            { TimeStamp = TimeStamp.Substring(0, TimeStamp.IndexOf('.')); }
            // Ten characters are required, so 13-digit millisecond timestamps are rejected.
            if (TimeStamp.Length != 10)
            {
                // 参数（timestamp）不规范
                error = "参数（timestamp）格式不正确";
                return false;
            }
            long longTimeStamp = 0;
            // TryParse leaves 0 on failure, so non-digit text fails the next test. So does a
            // ten-character negative such as "-123456789".
            long.TryParse(TimeStamp, out longTimeStamp);
            if (longTimeStamp <= 0)
            {
                // 参数（timestamp）不规范
                error = "参数（timestamp）格式不正确";
                return false;
            }

            // Only the presence of Sign is checked in this method.
            if (string.IsNullOrEmpty(Sign))
            {
                // 缺少参数（sign）
                error = "缺少参数（sign）";
                return false;
            }

            // An absent DeviceType becomes "1" rather than failing, and then must still be
            // numeric.
            if (string.IsNullOrEmpty(DeviceType))
            {
                // 缺少参数（devicetype）
                DeviceType = "1";
            }
            if (!ValidateHelper.IsNumeric(DeviceType))
            {
                // 参数（devicetype）不规范
                error = string.Format("参数（{0}）不规范", "devicetype");
                return false;
            }

            // SdkVersion also gets the two-character placeholder, which keeps it under its
            // 20-character cap.
            if (string.IsNullOrEmpty(SdkVersion))
            {
                // 缺少参数（sdkversion）
                SdkVersion = "未知";
            }

            // AppId is the last presence check, so any earlier failure is reported first.
            if (string.IsNullOrEmpty(AppId))
            {
                // 缺少参数（appid）
                error = "缺少参数（appid）";
                return false;
            }

            #region 验证长度
            // Length caps start here. Fields that were optional and never defaulted are tested
            // only when they are non-empty.
            if (AppId.Length > 100)
            {
                // 参数（appid）不规范
                error = string.Format("参数（{0}）不规范", "appid");
                return false;
            }

            // Uuid shares AppId's 100-character cap.
            if (Uuid.Length > 100)
            {
                // 参数（uuid）不规范
                error = string.Format("参数（{0}）不规范", "uuid");
                return false;
            }

            // AppName is optional and checked only in this pass, with a 50-character cap.
            if (!string.IsNullOrEmpty(AppName) && AppName.Length > 50)
            {
                // 参数（appname）不规范
                error = string.Format("参数（{0}）不规范", "appname");
                return false;
            }

            // Client, Operator, Net and AdSpaceType allow one character each, so a two-digit code
            // like "10" fails even though it is numeric.
            if (Client.Length > 1)
            {
                // 参数（client）不规范
                error = string.Format("参数（{0}）不规范", "client");
                return false;
            }

            if (Operator.Length > 1)
            {
                // 参数（operator）不规范
                error = string.Format("参数（{0}）不规范", "operator");
                return false;
            }

            if (Net.Length > 1)
            {
                // 参数（net）不规范
                error = string.Format("参数（{0}）不规范", "net");
                return false;
            }

            if (AdSpaceType.Length > 1)
            {
                // 参数（adspacetype）不规范
                error = string.Format("参数（{0}）不规范", "adspacetype");
                return false;
            }

            if (Category.Length > 2)
            {
                // 参数（category）不规范
                error = string.Format("参数（{0}）不规范", "category");
                return false;
            }

            if (!string.IsNullOrEmpty(Os_version) && Os_version.Length > 20)
            {
                // 参数（os_version）不规范
                error = string.Format("参数（{0}）不规范", "os_version");
                return false;
            }

            if (Aw.Length > 5)
            {
                // 参数（aw）不规范
                error = string.Format("参数（{0}）不规范", "aw");
                return false;
            }

            if (Ah.Length > 5)
            {
                // 参数（ah）不规范
                error = string.Format("参数（{0}）不规范", "ah");
                return false;
            }

            // Density is optional and never defaulted, so only a present value over five
            // characters fails.
            if (!string.IsNullOrEmpty(Density) && Density.Length > 5)
            {
                // 参数（density）不规范
                error = string.Format("参数（{0}）不规范", "density");
                return false;
            }

            // Long and Lat are optional text limited to 20 characters each; no numeric or range
            // check is made on them.
            if (!string.IsNullOrEmpty(Long) && Long.Length > 20)
            {
                // 参数（long）不规范
                error = string.Format("参数（{0}）不规范", "long");
                return false;
            }

            if (!string.IsNullOrEmpty(Lat) && Lat.Length > 20)
            {
                // 参数（lat）不规范
                error = string.Format("参数（{0}）不规范", "lat");
                return false;
            }

            // Pw is optional; a present value must be at most five characters long and parse as a
            // non-zero float.
            if (!string.IsNullOrEmpty(Pw))
            {
                if (Pw.Length > 5)
                {
                    // 参数（pw）不规范
                    error = string.Format("参数（{0}）不规范", "pw");
                    return false;
                }
                float pw = 0;
                float.TryParse(Pw, out pw);
                // TryParse leaves 0 on failure, so this one test rejects both unreadable text and
                // a literal "0". "720" passes, and so does "-720".
                if (pw == 0)
                {
                    error = string.Format("参数（{0}）不规范", "pw");
                    return false;
                }
            }

            // Ph follows the same rules as Pw.
            if (!string.IsNullOrEmpty(Ph))
            {
                if (Ph.Length > 5)
                {
                    // 参数（ph）不规范
                    error = string.Format("参数（{0}）不规范", "ph");
                    return false;
                }
                float ph = 0;
                float.TryParse(Ph, out ph);
                if (ph == 0)
                {
                    error = string.Format("参数（{0}）不规范", "ph");
                    return false;
                }
            }

            // DeviceNum is optional and limited to 20 characters.
            if (!string.IsNullOrEmpty(DeviceNum) && DeviceNum.Length > 20)
            {
                // 参数（devicenum）不规范
                error = string.Format("参数（{0}）不规范", "devicenum");
                return false;
            }

            if (!string.IsNullOrEmpty(SdkVersion) && SdkVersion.Length > 20)
            {
                // 参数（sdkversion）不规范
                error = string.Format("参数（{0}）不规范", "sdkversion");
                return false;
            }

            // AdNum is optional; a present value must be numeric and at most ten characters long.
            if (!string.IsNullOrEmpty(AdNum))
            {
                if (!ValidateHelper.IsNumeric(AdNum))
                {
                    // 参数（adnum）不规范
                    error = string.Format("参数（{0}）不规范", "adnum");
                    return false;
                }
                if (AdNum.Length > 10)
                {
                    // 参数（adnum）不规范
                    error = string.Format("参数（{0}）不规范", "adnum");
                    return false;
                }
            }
            #endregion

            // Reached only when every check has passed, with error still empty.
            return true;
        }
        #endregion
    }
}
