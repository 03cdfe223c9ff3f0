using System;
using System.Collections.Generic;
using System.Threading;
using Garvolor.Framework.Cache;
using ServiceStack.Redis;
using Xunit;

namespace Garvolor.Tests.Cache
{
    [Serializable]
    public class CachedAd
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<string> Sizes { get; set; }
    }

    /// <summary>Redis cache strategy and client pool (004) against a real redis-server.</summary>
    public class RedisCacheTests
    {
        static readonly ICacheStrategy cache;

        static RedisCacheTests()
        {
            // RedisConfigs reads these appSettings once, when RedisManager is first used
            string server = "127.0.0.1:" + TestServers.RedisPort;
            TestServers.SetAppSetting("RedisWriteServerList", server);
            TestServers.SetAppSetting("RedisReadServerList", server);
            cache = RedisCacheStrategy.GetInstance();
        }

        static CachedAd NewAd(string name)
        {
            return new CachedAd { Id = 7, Name = name, Sizes = new List<string> { "320x50", "640x100" } };
        }

        static void AssertSameAd(CachedAd expected, object actual)
        {
            var ad = Assert.IsType<CachedAd>(actual);
            Assert.Equal(expected.Id, ad.Id);
            Assert.Equal(expected.Name, ad.Name);
            Assert.Equal(expected.Sizes, ad.Sizes);
        }

        [Fact]
        public void AddGetRemoveObjectRoundTripsBothForms()
        {
            string key = "test:cache:" + Guid.NewGuid().ToString("N");
            var ad = NewAd("广告一");

            cache.AddObject(key, ad);
            AssertSameAd(ad, cache.GetObject(key));
            cache.RemoveObject(key);
            Assert.Null(cache.GetObject(key));

            cache.AddObject<CachedAd>(key, ad);
            AssertSameAd(ad, cache.GetObject<CachedAd>(key));
            cache.RemoveObject(key);
            Assert.Null(cache.GetObject<CachedAd>(key));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AddObjectWithExpiryIsGoneAfterItsSeconds(bool generic)
        {
            string key = "test:cache:" + Guid.NewGuid().ToString("N");
            if (generic) cache.AddObject<string>(key, "value", 1);
            else cache.AddObject(key, "value", 1);

            Assert.Equal("value", generic ? cache.GetObject<string>(key) : cache.GetObject(key));
            Thread.Sleep(1600);
            Assert.Null(generic ? cache.GetObject<string>(key) : cache.GetObject(key));
        }

        [Fact]
        public void MissingKeysGiveNullOrDefaultAndRemovingThemIsHarmless()
        {
            string key = "test:cache:missing:" + Guid.NewGuid().ToString("N");
            cache.RemoveObject(key);
            Assert.Null(cache.GetObject(key));
            Assert.Null(cache.GetObject<CachedAd>(key));
            Assert.Equal(0, cache.GetObject<int>(key));
        }

        [Fact]
        public void RedisManagerHandsOutClientsOfTheConfiguredServers()
        {
            string key = "test:manager:" + Guid.NewGuid().ToString("N");
            using (var write = (RedisClient)RedisManager.GetClient())
            {
                Assert.Equal("127.0.0.1", write.Host);
                Assert.Equal(TestServers.RedisPort, write.Port);
                write.Set(key, 42);
            }
            using (var read = (RedisClient)RedisManager.GetReadOnlyClient())
            {
                Assert.Equal(TestServers.RedisPort, read.Port);
                Assert.Equal(42, read.Get<int>(key));
                Assert.True(read.Remove(key));
            }
        }
    }
}
