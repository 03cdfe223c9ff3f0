// Stands in for ServiceStack.Redis.IRedisClient (ServiceStack.Redis is not served on NuGet):
// the typed key/value calls that Garvolor.Framework.Cache (RedisCacheStrategy) and 007 make.
// byte[] values are stored as they are; other types as ServiceStack.Text JSON.
using System;

namespace ServiceStack.Redis
{
    public interface IRedisClient : IDisposable
    {
        bool Set<T>(string key, T value);
        bool Set<T>(string key, T value, DateTime expiresAt);
        T Get<T>(string key);
        bool Remove(string key);
    }
}
