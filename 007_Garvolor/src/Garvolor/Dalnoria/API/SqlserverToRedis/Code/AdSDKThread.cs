/*
 * Thread body for a MyThread worker. OnStarting raises the master's thread count and OnExit lowers
 * it. Execute loops until the thread's IsOver flag is set and sleeps m_nThreadSleep milliseconds
 * on every pass.
 */
using ServiceStack.Redis;
using ServiceStack.Redis.Support;
using Garvolor.Dalnoria.API.MaspToRedis;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class AdSDKThread : IThreadExecuteBody<MContext>
    {
        private MaspToRedisDAL objToRedisDal = new MaspToRedisDAL();
        /// <summary>
        /// Read from Config once per instance, when the body is constructed.
        /// </summary>
        private int m_nThreadSleep = Config.ThreadSleep;
        private int m_nTopNum = Config.TopNum;
        private static ObjectSerializer objserializer = new ObjectSerializer();


        public void OnStarting(MyThread<MContext> objThread)
        {
            objThread.Master.AddThread();
        }

        public void Execute(MyThread<MContext> objThread)
        {
            IView view = objThread.Master.RedisView;

            while (objThread.IsOver == false)
            {
                try
                {
                }
                finally
                {
                    // Placed in finally so the pause runs even if the loop body throws.
                    System.Threading.Thread.Sleep(m_nThreadSleep);
                }
            }
        }

        public void OnExit(MyThread<MContext> objThread)
        {
            objThread.Master.DecThread();
        }
    }
}
