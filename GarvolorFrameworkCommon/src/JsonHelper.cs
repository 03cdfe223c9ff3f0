using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Garvolor.Framework.Common
{
    /// <summary>
    /// DataContract 对象与 JSON 互转
    /// </summary>
    public static class JsonHelper
    {
        public static string ObjectToJSON(object obj)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static T JSONToObject<T>(string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)serializer.ReadObject(ms);
            }
        }
    }
}
