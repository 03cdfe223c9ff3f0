/*
 * Carries an ad request from a mobile web page and checks it in the same two stages as an app
 * request: presence and format first, then length caps. It returns at the first failure with a
 * message naming the parameter. It differs in what it holds and checks: there is no Sign, Format,
 * AppName, Density or AdNum, and Validate does not examine TimeStamp or Domain. Aw and Ah must
 * parse to a non-zero integer rather than merely parse. Defaults for Net, Os_version, DeviceType
 * and SdkVersion are written back into the object, so Validate must run before those values are
 * read.
 */
using System;
using System.Runtime.Serialization;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.API.Model
{
    /// <summary>
    /// An empty data contract namespace leaves the serialized elements unqualified.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    public class AdWapRequest
    {
        #region 声明变量
        /// <summary>
        /// 时间戳（Unix时间戳）单位秒
        /// </summary>
        [DataMember]
        public string TimeStamp { get; set; }

        /// <summary>
        /// 媒体账号ID
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// 凡以“domain_”开头每个er 后脚都有三个：domain_默认域名，domain_DX，domain_XJ 
        /// </summary>
        [DataMember]
        public string Domain { get; set; }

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
        /// 1:WIFI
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
        /// Required; Validate rejects an empty value or one over 100 characters.
        /// </summary>
        [DataMember]
        public string AppId { get; set; }

        /// <summary>
        /// Optional; an empty value becomes a fixed two-character placeholder, and more than 20
        /// characters fails.
        /// </summary>
        [DataMember]
        public string Os_version { get; set; }

        /// <summary>
        /// Optional and handled like Os_version: an empty value becomes the placeholder, and more
        /// than 20 characters fails.
        /// </summary>
        [DataMember]
        public string SdkVersion { get; set; }
        #endregion
        
        #region 自定义方法
        /// <summary>
        /// Returns true only when every check passes; the first failure sets error and stops. The
        /// length pass reads .Length on required fields without null checks. That relies on the
        /// first stage having rejected or defaulted every empty one.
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
            // Client must be numeric here and one character long in the length pass.
            if (!ValidateHelper.IsNumeric(Client))
            {
                // 参数（client）不规范
                error = "参数（client）不规范";
                return false;
            }
            
            // A missing Net defaults to "3" instead of failing.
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

            // Operator has no default and must be present and numeric.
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
            // Ip must satisfy IPHelper.IsIPAddress once it is present.
            if (!IPHelper.IsIPAddress(Ip))
            {
                // ip格式错误（ip）
                error = "ip格式错误（ip）";
                return false;
            }

            // AdSpaceType is required and numeric, and the length pass allows one character.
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
            // Category must be numeric here, and at most two characters later.
            if (!ValidateHelper.IsNumeric(Category))
            {
                // 参数（category）不规范
                error = "参数（category）不规范";
                return false;
            }

            // The two-character placeholder always clears the later 20-character cap.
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
            // The parse result itself is not tested. A failed parse leaves 0, so the next line
            // rejects both unreadable text and a literal "0", while "-5" passes.
            int.TryParse(Aw, out intAw);
            if (intAw == 0)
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
            // Ah uses the same non-zero rule as Aw, e.g. "250" passes and "abc" fails.
            int.TryParse(Ah, out intAh);
            if (intAh == 0)
            {
                // 参数（ah）不规范
                error = string.Format("参数（{0}）不规范", "ah");
                return false;
            }

            // A missing DeviceType becomes "1" and then must still be numeric.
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

            // SdkVersion gets the placeholder too, which keeps it under its later 20-character
            // cap.
            if (string.IsNullOrEmpty(SdkVersion))
            {
                // 缺少参数（sdkversion）
                SdkVersion = "未知";
            }

            // AppId is the final presence check before the length pass.
            if (string.IsNullOrEmpty(AppId))
            {
                // 缺少参数（appid）
                error = "缺少参数（appid）";
                return false;
            }

            #region 验证长度
            // Length caps begin here; AppId and Uuid allow 100 characters each.
            if (AppId.Length > 100)
            {
                // 参数（appid）不规范
                error = string.Format("参数（{0}）不规范", "appid");
                return false;
            }

            if (Uuid.Length > 100)
            {
                // 参数（uuid）不规范
                error = string.Format("参数（{0}）不规范", "uuid");
                return false;
            }

            // Client, Operator, Net and AdSpaceType allow one character each, so a numeric "10"
            // still fails.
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

            // Category allows up to two characters, e.g. "12" passes and "123" fails.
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

            // Aw and Ah allow five characters, so "99999" passes and "100000" fails even though it
            // parses.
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

            // Long and Lat are optional text capped at 20 characters; their content is not parsed.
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

            // Pw is optional; a present value must be at most five characters long and parse to a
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
                // A failed parse leaves 0, so this single test rejects both unreadable text and
                // "0".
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

            // SdkVersion can no longer be empty at this point, so its 20-character cap always
            // applies.
            if (!string.IsNullOrEmpty(SdkVersion) && SdkVersion.Length > 20)
            {
                // 参数（sdkversion）不规范
                error = string.Format("参数（{0}）不规范", "sdkversion");
                return false;
            }
            #endregion

            // Reached only when all checks pass; error is still empty.
            return true;
        }
        #endregion
    }
}
