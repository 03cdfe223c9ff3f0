/*
 * Extends SdkVersionInfo with an integer Source property and a parameterless constructor.
 */
using Garvolor.Dalnoria.API.Model.RedisModel;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DSdkVersionInfo:SdkVersionInfo
    {
        public int Source { set; get; }

        public DSdkVersionInfo() 
        {

        }
    }

}
