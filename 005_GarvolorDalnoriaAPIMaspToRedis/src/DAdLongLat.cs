/*
 * Extends AdLongLat from the Redis model namespace with one added integer Command property.
 */
using Garvolor.Dalnoria.API.Model.RedisModel;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdLongLat : AdLongLat
    {
        public int Command { get; set; }
    }
}
