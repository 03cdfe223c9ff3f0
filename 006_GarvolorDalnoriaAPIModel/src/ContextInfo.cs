/*
 * Data contract for the caller identity and channel details kept in the context.
 * KEY_SESSION_CONTEXTINFO names its context key; as a constant it is never serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Garvolor.Dalnoria.API.Model
{
    [Serializable]
    [DataContract]
    public class ContextInfo
    {
        [DataMember]
        public string channelKey { get; set; }

        [DataMember]
        public string userId { get; set; }

        [DataMember]
        public string userName { get; set; }

        [DataMember]
        public string clientIP { get; set; }

        [DataMember]
        public string userConfig { get; set; }

        [DataMember]
        public string agentId { get; set; }

        [DataMember]
        public string agentName { get; set; }

        [DataMember]
        public string agentIP { get; set; }

        /// <summary>
        /// 发送状态信息进入 ApplicationContext.Current 中的 Key
        /// </summary>
        public const string KEY_SESSION_CONTEXTINFO = "KEY:SESSION:CONTEXTINFO";
    }
}
