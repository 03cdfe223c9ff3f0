/*
 * Thread body built like RedisQueueThread: OnStarting and OnExit raise and lower the master's
 * thread count, and Execute returns immediately, so a MyThread running it finishes right after
 * both callbacks.
 */
using Garvolor.Dalnoria.ASS.API.RedisToAss;

using Garvolor.Dalnoria.API.Model;

using Garvolor.Dalnoria.API.Model.RedisModel;

using Garvolor.Framework.Config;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class RedisTimeThread : IThreadExecuteBody<MContext>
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
