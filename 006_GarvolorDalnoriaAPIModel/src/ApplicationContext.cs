/*
 * Keeps a per-call dictionary of values, reached through Current, which stores it in CallContext
 * under a fixed key and creates an empty one on first read. Writes go through an indexer that
 * refuses null and types not marked serializable. output, ChannelInfo and channelKey are typed
 * views over reserved keys in the same dictionary.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;


namespace Garvolor.Dalnoria.API.Model
{
    /// <summary>
    /// 应用程序的上下文 
    /// </summary>
    [Serializable]
    [KnownType(typeof(ContextInfo))]
    public class ApplicationContext : Dictionary<string, object>
    {
        #region Static
        /// <summary>
        /// The call-context slot name; the header local name below reuses the same text.
        /// </summary>
        private const string CallContextKey = "__ApplicationContext";
        internal const string ContextHeaderLocalName = CallContextKey;
        internal const string ContextHeaderNamespace = "URN:Garvolor";
        #endregion

        /// <summary>
        /// Throws ArgumentNullException for null and ArgumentException when the runtime type is not
        /// marked serializable. A string passes; a class without [Serializable] fails.
        /// </summary>
        private void EnsureSerializable(object value)
        {
            if (value == null)
            {
                throw new System.ArgumentNullException("value");
            }

            Type targetType = value.GetType();
            if (targetType.IsSerializable == false)
            {
                throw new System.ArgumentException(
                    string.Format("The argument of the type \"{0}\" is not serializable!"
                        , targetType.FullName));
            }
        }

        /// <summary>
        /// This hides the base indexer rather than overriding it, so the check runs only when the
        /// dictionary is used through an ApplicationContext reference. Add, or a Dictionary-typed
        /// reference, stores values unchecked. Reading a missing key throws, as in Dictionary.
        /// </summary>
        new public object this[string key]
        {
            get { return base[key]; }
            set
            {
                this.EnsureSerializable(value);
                base[key] = value;
            }
        }

        /// <summary>
        /// 输出格式
        /// </summary>
        public string output
        {
            get
            {
                if (this.ContainsKey("___output"))
                {
                    return this["___output"].ToString();
                }
                return null;
            }
            set
            {
                // Assigning null throws, because the indexer rejects null values.
                this["___output"] = value;
            }
        }

        /// <summary>
        /// 渠道信息
        /// </summary>
        public ContextInfo ChannelInfo
        {
            get
            {
                if (this.ContainsKey("___channelinfo"))
                {
                    // The as cast returns null when the stored value is not a ContextInfo.
                    return this["___channelinfo"] as ContextInfo;
                }
                return null;
            }
            set
            {
                this["___channelinfo"] = value;
            }
        }

        /// <summary>
        /// 渠道信息
        /// </summary>
        public string channelKey
        {
            get
            {
                if (this.ContainsKey("___channelKey"))
                {
                    return this["___channelKey"].ToString();
                }
                return null;
            }
            set
            {
                this["___channelKey"] = value;
            }
        }


        #region Current

        public static ApplicationContext Current
        {
            get
            {
                // The getter never returns null: an empty or cleared slot is filled with a new
                // context before it is read.
                if (CallContext.GetData(CallContextKey) == null)
                {
                    CallContext.SetData(CallContextKey, new ApplicationContext());
                }

                return CallContext.GetData(CallContextKey) as ApplicationContext;
            }
            set
            {
                CallContext.SetData(CallContextKey, value);
            }
        }
        #endregion
    }
}
