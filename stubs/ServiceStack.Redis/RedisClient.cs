// Stands in for ServiceStack.Redis.RedisClient (ServiceStack.Redis is not served on NuGet):
// the members Garvolor.Framework.Cache (004) and SqlserverToRedis (007) call, handing each command on
// to the served StackExchange.Redis. The connection is made on first use with Host, Port and Password,
// so a Password set after the client is handed out still counts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ServiceStack.Text;
using StackExchange.Redis;

namespace ServiceStack.Redis
{
    public class RedisClient : IRedisClient
    {
        public const int DefaultPort = 6379;

        static readonly Dictionary<string, ConnectionMultiplexer> connections = new Dictionary<string, ConnectionMultiplexer>();
        static readonly object connectionsLock = new object();

        internal PooledRedisClientManager.Pool Pool;
        internal bool Active;

        public RedisClient() : this("127.0.0.1", DefaultPort) { }

        public RedisClient(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; set; }
        public int Port { get; set; }
        public string Password { get; set; }

        IDatabase Db
        {
            get { return Connect(Host, Port, Password).GetDatabase(); }
        }

        internal static ConnectionMultiplexer Connect(string host, int port, string password)
        {
            string name = host + ":" + port + "@" + password;
            lock (connectionsLock)
            {
                ConnectionMultiplexer conn;
                if (connections.TryGetValue(name, out conn) && conn.IsConnected)
                    return conn;
                if (conn != null)
                {
                    connections.Remove(name);
                    conn.Dispose();
                }
                var options = new ConfigurationOptions { Password = string.IsNullOrEmpty(password) ? null : password };
                options.EndPoints.Add(host, port);
                conn = ConnectionMultiplexer.Connect(options);
                connections[name] = conn;
                return conn;
            }
        }

        #region typed values (IRedisClient)

        static byte[] ToBytes<T>(T value)
        {
            if (typeof(T) == typeof(byte[]))
                return (byte[])(object)value ?? new byte[0];
            return Encoding.UTF8.GetBytes(JsonSerializer.SerializeToString<T>(value));
        }

        static T FromBytes<T>(byte[] bytes)
        {
            if (typeof(T) == typeof(byte[]))
                return (T)(object)bytes;
            if (bytes == null)
                return default(T);
            return JsonSerializer.DeserializeFromString<T>(Encoding.UTF8.GetString(bytes));
        }

        public bool Set<T>(string key, T value)
        {
            return Db.StringSet(key, ToBytes(value));
        }

        /// <summary>Stores the value until expiresAt (local time); a time already past leaves no value.</summary>
        public bool Set<T>(string key, T value, DateTime expiresAt)
        {
            TimeSpan ttl = expiresAt - DateTime.Now;
            if (ttl <= TimeSpan.Zero)
            {
                Db.KeyDelete(key);
                return true;
            }
            return Db.StringSet(key, ToBytes(value), ttl);
        }

        public T Get<T>(string key)
        {
            return FromBytes<T>(Get(key));
        }

        public bool Remove(string key)
        {
            return Db.KeyDelete(key);
        }

        #endregion

        #region raw commands

        public byte[] Get(string key)
        {
            return (byte[])Db.StringGet(key);
        }

        public void Set(string key, byte[] value)
        {
            Db.StringSet(key, value ?? new byte[0]);
        }

        public int Del(string key)
        {
            return Db.KeyDelete(key) ? 1 : 0;
        }

        public int Del(params string[] keys)
        {
            return (int)Db.KeyDelete(keys.Select(k => (RedisKey)k).ToArray());
        }

        public void MSet(string[] keys, byte[][] values)
        {
            if (keys.Length != values.Length)
                throw new ArgumentException("MSet needs one value per key: " + keys.Length + " keys, " + values.Length + " values");
            Db.StringSet(keys.Select((k, i) => new KeyValuePair<RedisKey, RedisValue>(k, values[i])).ToArray());
        }

        public byte[] HGet(string hashId, byte[] key)
        {
            return (byte[])Db.HashGet(hashId, key);
        }

        /// <summary>Returns 1 when the field is new, 0 when it was overwritten.</summary>
        public int HSet(string hashId, byte[] key, byte[] value)
        {
            return Db.HashSet(hashId, key, value) ? 1 : 0;
        }

        public int HDel(string hashId, byte[] key)
        {
            return Db.HashDelete(hashId, key) ? 1 : 0;
        }

        public int SAdd(string setId, byte[] value)
        {
            return Db.SetAdd(setId, value) ? 1 : 0;
        }

        public int SRem(string setId, byte[] value)
        {
            return Db.SetRemove(setId, value) ? 1 : 0;
        }

        /// <summary>The keys matching a glob pattern (KEYS command).</summary>
        public List<string> SearchKeys(string pattern)
        {
            var result = (RedisResult[])Db.Execute("KEYS", pattern);
            return result.Select(r => (string)r).ToList();
        }

        /// <summary>The type of a key: string, list, set, zset, hash or none (TYPE command; 007's TotalFrm).</summary>
        public string Type(string key)
        {
            return (string)Db.Execute("TYPE", key);
        }

        /// <summary>The fields and values of a hash, alternating field, value (HGETALL; 007's TotalFrm).</summary>
        public byte[][] HGetAll(string hashId)
        {
            return Db.HashGetAll(hashId).SelectMany(e => new[] { (byte[])e.Name, (byte[])e.Value }).ToArray();
        }

        #endregion

        /// <summary>A client from a pool goes back to it; the shared connection stays open.</summary>
        public void Dispose()
        {
            if (Pool != null)
                Pool.Return(this);
        }
    }
}
