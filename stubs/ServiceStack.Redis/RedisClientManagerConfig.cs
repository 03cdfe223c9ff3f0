// Stands in for ServiceStack.Redis.RedisClientManagerConfig (ServiceStack.Redis is not served on NuGet):
// the pool settings that Garvolor.Framework.Cache.RedisManager passes to PooledRedisClientManager.
namespace ServiceStack.Redis
{
    public class RedisClientManagerConfig
    {
        public RedisClientManagerConfig()
        {
            MaxWritePoolSize = 10;
            MaxReadPoolSize = 10;
            AutoStart = true;
        }

        /// <summary>Most clients of the write servers handed out at once.</summary>
        public int MaxWritePoolSize { get; set; }

        /// <summary>Most clients of the read servers handed out at once.</summary>
        public int MaxReadPoolSize { get; set; }

        /// <summary>Connect to the servers when the manager is made (else on first use).</summary>
        public bool AutoStart { get; set; }
    }
}
