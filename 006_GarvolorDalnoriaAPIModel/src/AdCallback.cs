/*
 * Carries the parameters of a download or install callback and checks them before use. Validate
 * stops at the first empty required value and returns its message through error, so a caller sees
 * one problem at a time.
 */
using System.Runtime.Serialization;

namespace Garvolor.Dalnoria.API.Model
{
    public class AdCallback
    {
        #region 成员
        /// <summary>
        /// 系统通过此字段控制返回数据格式，目前支持JSON格式和protobuf格式
        /// </summary>
        [DataMember]
        public string Format { get; set; }

        /// <summary>
        /// 系统返回唯一标识,标识一次请求完成一次扣费
        /// </summary>
        [DataMember]
        public string Sessionid { get; set; }

        /// <summary>
        /// 公告类型（1:下载开始，2:下载完成，4:安装开始，5:安装成功）
        /// </summary>
        [DataMember]
        public string CallbackType { get; set; }

        /// <summary>
        /// 公告类型
        /// </summary>
        [DataMember]
        public string Schema { get; set; }

        #endregion
        #region 方法
        /// <summary>
        /// Sessionid is checked before CallbackType, so a request missing both reports only
        /// sessionid. On success error stays empty. Format and Schema are never inspected, and
        /// CallbackType is not compared with the listed codes.
        /// </summary>
        public bool Validate(out string error)
        {
            error = string.Empty;
            if (string.IsNullOrEmpty(Sessionid))
            {
                // 缺少参数（sessionid）
                error = "缺少参数（sessionid）";
                return false;
            }

            if (string.IsNullOrEmpty(CallbackType))
            {
                // 缺少参数（callbacktype）
                error = "缺少参数（callbacktype）";
                return false;
            }

            return true;
        }
        #endregion
    }
}
