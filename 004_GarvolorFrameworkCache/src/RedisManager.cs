/*
 * Builds one pooled Redis client manager from configuration and hands out clients from it.
 * GetClient draws from the write servers, and GetReadOnlyClient draws from the read servers.
 */
using System;
using ServiceStack.Redis;
using Garvolor.Framework.Config;

namespace Garvolor.Framework.Cache
{
    /// <summary>
    /// 管理 RedisDb对象
    /// </summary>
    public sealed class RedisManager
    {
        private static RedisConfigInfo redisConfigInfo;
        private static PooledRedisClientManager prcm;

        /// <summary>
        /// 静态构造函数 
        /// 只执行一次
        /// </summary>
        static RedisManager()
        {
            // Runs once, before any static member is used, so the pool exists before the first
            // GetClient call.
            redisConfigInfo = RedisConfigs.GetConfig();
            CreateManager();
        }
        private static void CreateManager()
        {

            // Both server lists are comma-separated: a value with one comma gives two servers, and
            // a value with no comma gives one.
            string[] WriteServerList = redisConfigInfo.WriteServerList.Split(',');
            string[] ReadServerList = redisConfigInfo.ReadServerList.Split(',');
            prcm = new PooledRedisClientManager(WriteServerList, ReadServerList, new RedisClientManagerConfig
            {
                MaxWritePoolSize = redisConfigInfo.MaxWritePoolSize,//写链接池链接数 
                MaxReadPoolSize = redisConfigInfo.MaxReadPoolSize,//读链接池链接数 
                AutoStart = redisConfigInfo.AutoStart,
            });  
        }

        public static IRedisClient GetClient()
        {
            // Rebuilds the manager from the stored configuration if the field is still null.
            if (prcm == null)
                CreateManager();    
            return prcm.GetClient();
        }

        public static IRedisClient GetReadOnlyClient()
        {
            if (prcm == null)
                CreateManager();
            return prcm.GetReadOnlyClient();
        }
    }
}
