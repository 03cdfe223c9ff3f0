using System.Configuration;

namespace Garvolor.Framework.Config
{
    /// <summary>
    /// Redis 服务器配置，读自调用程序配置文件的 appSettings：
    /// RedisWriteServerList, RedisReadServerList（逗号分隔的 host:port）, RedisMaxWritePoolSize, RedisMaxReadPoolSize, RedisAutoStart, RedisPassWord
    /// </summary>
    public static class RedisConfigs
    {
        public static RedisConfigInfo GetConfig()
        {
            var settings = ConfigurationManager.AppSettings;
            int n;
            return new RedisConfigInfo
            {
                WriteServerList = settings["RedisWriteServerList"] ?? "127.0.0.1:6379",
                ReadServerList = settings["RedisReadServerList"] ?? settings["RedisWriteServerList"] ?? "127.0.0.1:6379",
                MaxWritePoolSize = int.TryParse(settings["RedisMaxWritePoolSize"], out n) ? n : 60,
                MaxReadPoolSize = int.TryParse(settings["RedisMaxReadPoolSize"], out n) ? n : 60,
                AutoStart = settings["RedisAutoStart"] == null || settings["RedisAutoStart"] == "true",
                PassWord = settings["RedisPassWord"]
            };
        }
    }

    public class RedisConfigInfo
    {
        public string WriteServerList { get; set; }
        public string ReadServerList { get; set; }
        public int MaxWritePoolSize { get; set; }
        public int MaxReadPoolSize { get; set; }
        public bool AutoStart { get; set; }
        public string PassWord { get; set; }
    }
}
