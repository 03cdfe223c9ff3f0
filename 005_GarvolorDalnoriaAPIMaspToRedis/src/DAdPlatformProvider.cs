/*
 * Extends AdPlatformProvider from the Redis model namespace with one added integer Command.
 */
using Garvolor.Dalnoria.API.Model.RedisModel;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdPlatformProvider : AdPlatformProvider
    {
        public int Command { get; set; }
    }
}
