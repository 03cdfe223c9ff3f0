/*
 * Stores, reads and deletes cache entries in Redis through one shared instance. Each method
 * borrows a client from RedisManager's pool and disposes it when the call ends. The untyped
 * methods store values as bytes made by one shared ObjectSerializer, while the generic ones pass
 * the typed value straight to the Redis client. An entry should be read back the same way it was
 * written.
 */
using System;
using System.Collections.Generic;
using ServiceStack.Redis.Support;
using ServiceStack.Redis;

namespace Garvolor.Framework.Cache
{
    /// <summary>
    /// Redis缓存实现
    /// </summary>
    public class RedisCacheStrategy : ICacheStrategy
    {
        private static RedisCacheStrategy instance;
        private static readonly object syncObject = new object();
        /// <summary>
        /// Shared by every call; GetObject must decode with the same serializer that the untyped
        /// AddObject used to encode.
        /// </summary>
        static ObjectSerializer objserializer = new ObjectSerializer();

        private RedisCacheStrategy()
        {
        }


        /// <summary>
        /// 单例模式
        /// </summary>
        /// <returns></returns>
        public static RedisCacheStrategy GetInstance()
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both passed the outer test from each creating
            // an instance.
            if (instance == null)
            {
                lock (syncObject)
                {
                    if (instance == null)
                    {
                        instance = new RedisCacheStrategy();
                    }
                }
            }

            return instance;
        }
        #region ICacheStrategy 成员


        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="o"></param>
        public void AddObject(string objId, object o)
        {
            using (IRedisClient client = RedisManager.GetClient())
            {
                client.Set(objId, objserializer.Serialize(o));
            }
        }

        public void AddObject<T>(string objId, object o)
        {
            using (IRedisClient client = RedisManager.GetClient())
            {
                // Throws InvalidCastException if o is not a T.
                client.Set(objId, (T)o);
            }
        }

        /// <summary>
        /// 带有效时间的添加
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="o"></param>
        /// <param name="expire">有效期（单位：秒）</param>
        public void AddObject(string objId, object o, int expire)
        {
            using (IRedisClient client = RedisManager.GetClient())
            {
                // Expiry is an absolute time: with expire = 60 the key lapses 60 seconds after the
                // current local time.
                client.Set(objId, objserializer.Serialize(o), DateTime.Now.AddSeconds(expire));
            }
        }

        public void AddObject<T>(string objId, object o, int expire)
        {
            using (IRedisClient client = RedisManager.GetClient())
            {
                client.Set(objId, (T)o, DateTime.Now.AddSeconds(expire));
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="objId"></param>
        public void RemoveObject(string objId)
        {
            using (IRedisClient client = RedisManager.GetClient())
            {
                client.Remove(objId);
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="objId"></param>
        /// <returns></returns>
        public object GetObject(string objId)
        {
            using (IRedisClient client = RedisManager.GetClient())
            {
                // Reads raw bytes, so only entries written by the untyped AddObject decode
                // correctly here.
                return objserializer.Deserialize(client.Get<Byte[]>(objId));
            }
        }

        public T GetObject<T>(string objId)
        {
            using (IRedisClient client = RedisManager.GetClient())
            {
                return client.Get<T>(objId);
            }
        }

        #endregion
    }
}
