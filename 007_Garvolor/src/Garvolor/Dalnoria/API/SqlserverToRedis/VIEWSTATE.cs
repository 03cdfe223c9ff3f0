namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    enum VIEWSTATE
    {
        /// <summary>
        /// 停止
        /// </summary>
        Stop = 0,

        /// <summary>
        /// 启动中
        /// </summary>
        Starting,
        /// <summary>
        /// 运行中
        /// </summary>
        Runing,

        /// <summary>
        /// 停止中
        /// </summary>
        Stoping
    }
}
