/*
 * Thread body that registers with the master's thread count on start and unregisters on exit,
 * while Execute returns at once. Run through MyThread, the thread calls AddThread and then
 * DecThread and ends, so the count rises and falls back within one short run.
 */
using Garvolor.Framework.Cache;

using Garvolor.Dalnoria.ASS.API.RedisToAss;

using ServiceStack.Redis;

using ServiceStack.Text;

using Garvolor.Dalnoria.API.Model.RedisModel;

using Garvolor.Dalnoria.API.MaspToRedis;

using Garvolor.Framework.Config;

using Garvolor.Framework.Common;


namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class RedisQueueThread : IThreadExecuteBody<MContext>
    {
        private RedisToAss m_objRedisToAss = new RedisToAss();
        private int m_nThreadSleep = Config.QueueThreadSleep;

        public void OnStarting(MyThread<MContext> objThread)
        {
            objThread.Master.AddThread(); 
        }

        public void Execute(MyThread<MContext> objThread)
        {
            return;
        }

        public void OnExit(MyThread<MContext> objThread)
        {
            objThread.Master.DecThread();
        }
    }
}
