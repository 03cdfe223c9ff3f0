using Garvolor.Dalnoria.API.Model.RedisModel;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    /// <summary>
    /// 定义数据枚举类型
    /// </summary>
    public enum ESource
    {
        /// <summary>
        /// Sql数据库
        /// </summary>
        Sql,
        /// <summary>
        /// Redis数据库
        /// </summary>
        Redis
    }
    /// <summary>
    /// 定义命令 增，删
    /// </summary>
    public enum ECommand
    {
        /// <summary>
        /// 删除
        /// </summary>
        DEL,
        /// <summary>
        /// 增加更新
        /// </summary>
        ADD
    }

    public enum EAdSpaceType
    {
        /// <summary>
        /// 横幅BANNER
        /// </summary>
        BANNER = 1,
        INSERT = 2,
        FULL = 3,
    }

    public enum EComm
    {
        DEL = 0,
        ADD = 1,
        STOP = 2,
    }

}
