namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    /// <summary>
    /// 监控线程的上下文：视图与运行中的线程数
    /// </summary>
    public class MContext
    {
        private IView m_objView;
        private int m_nThreadCount;
        private string m_sThreadCountLocker = "Locker";

        public MContext(IView objView)
        {
            m_objView = objView;
        }

        public IView RedisView
        {
            get { return m_objView; }
        }

        public void AddThread()
        {
            lock (m_sThreadCountLocker)
            {
                m_nThreadCount++;
            }
        }

        public void DecThread()
        {
            lock (m_sThreadCountLocker)
            {
                m_nThreadCount--;
            }
        }

        public int ThreadCount
        {
            get
            {
                lock (m_sThreadCountLocker)
                {
                    return m_nThreadCount;
                }
            }
        }
    }
}
