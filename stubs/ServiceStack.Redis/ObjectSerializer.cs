// Stands in for ServiceStack.Redis.Support.ObjectSerializer (ServiceStack.Redis is not served on NuGet):
// binary serialization of [Serializable] objects to bytes and back, as RedisCacheStrategy and 007 use it.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ServiceStack.Redis.Support
{
    public class ObjectSerializer
    {
        public virtual byte[] Serialize(object value)
        {
            if (value == null)
                return null;
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, value);
                return ms.ToArray();
            }
        }

        public virtual object Deserialize(byte[] someBytes)
        {
            if (someBytes == null || someBytes.Length == 0)
                return null;
            using (var ms = new MemoryStream(someBytes))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}
