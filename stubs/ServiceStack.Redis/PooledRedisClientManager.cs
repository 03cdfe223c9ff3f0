// Stands in for ServiceStack.Redis.PooledRedisClientManager (ServiceStack.Redis is not served on NuGet):
// hands out RedisClient objects for the write servers (GetClient) and the read servers (GetReadOnlyClient),
// at most MaxWritePoolSize / MaxReadPoolSize at a time; disposing a client returns it to its pool.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ServiceStack.Redis
{
    public class PooledRedisClientManager : IDisposable
    {
        readonly Pool writePool;
        readonly Pool readPool;

        /// <summary>How long (ms) GetClient waits for a client when all are in use.</summary>
        public int PoolTimeout { get; set; }

        public PooledRedisClientManager(params string[] readWriteHosts)
            : this(readWriteHosts, readWriteHosts, new RedisClientManagerConfig()) { }

        public PooledRedisClientManager(string[] readWriteHosts, string[] readOnlyHosts, RedisClientManagerConfig config)
        {
            config = config ?? new RedisClientManagerConfig();
            PoolTimeout = 10000;
            writePool = new Pool(this, ParseHosts(readWriteHosts), config.MaxWritePoolSize);
            readPool = new Pool(this, ParseHosts(readOnlyHosts), config.MaxReadPoolSize);
            if (config.AutoStart)
            {
                // open the connections now; a server that is down is tried again on first use
                foreach (var h in writePool.Hosts.Concat(readPool.Hosts))
                {
                    try { RedisClient.Connect(h.Key, h.Value, null); }
                    catch (StackExchange.Redis.RedisConnectionException) { }
                }
            }
        }

        /// <summary>"host[:port]" entries; blanks are skipped.</summary>
        static List<KeyValuePair<string, int>> ParseHosts(string[] hosts)
        {
            var list = new List<KeyValuePair<string, int>>();
            foreach (var entry in hosts ?? new string[0])
            {
                string h = (entry ?? "").Trim();
                if (h.Length == 0) continue;
                int colon = h.LastIndexOf(':');
                if (colon < 0)
                    list.Add(new KeyValuePair<string, int>(h, RedisClient.DefaultPort));
                else
                    list.Add(new KeyValuePair<string, int>(h.Substring(0, colon), int.Parse(h.Substring(colon + 1))));
            }
            return list;
        }

        public IRedisClient GetClient()
        {
            return writePool.Take();
        }

        public IRedisClient GetReadOnlyClient()
        {
            return readPool.Take();
        }

        public void Dispose() { }

        internal class Pool
        {
            readonly PooledRedisClientManager manager;
            internal readonly List<KeyValuePair<string, int>> Hosts;
            readonly int maxSize;
            readonly List<RedisClient> clients = new List<RedisClient>();
            int next;

            internal Pool(PooledRedisClientManager manager, List<KeyValuePair<string, int>> hosts, int maxSize)
            {
                this.manager = manager;
                Hosts = hosts;
                this.maxSize = maxSize > 0 ? maxSize : 1;
            }

            internal RedisClient Take()
            {
                if (Hosts.Count == 0)
                    throw new InvalidOperationException("No Redis servers configured for this pool");
                lock (clients)
                {
                    DateTime until = DateTime.Now.AddMilliseconds(manager.PoolTimeout);
                    while (true)
                    {
                        var free = clients.FirstOrDefault(c => !c.Active);
                        if (free == null && clients.Count < maxSize)
                        {
                            var host = Hosts[next++ % Hosts.Count];
                            free = new RedisClient(host.Key, host.Value) { Pool = this };
                            clients.Add(free);
                        }
                        if (free != null)
                        {
                            free.Active = true;
                            free.Password = null;
                            return free;
                        }
                        TimeSpan left = until - DateTime.Now;
                        if (left <= TimeSpan.Zero)
                            throw new TimeoutException("Redis pool: all " + maxSize + " clients are in use");
                        Monitor.Wait(clients, left);
                    }
                }
            }

            internal void Return(RedisClient client)
            {
                lock (clients)
                {
                    client.Active = false;
                    Monitor.PulseAll(clients);
                }
            }
        }
    }
}
