/*
 * Holds the state shared by API worker threads: a view, a model value, request flags and a thread
 * count. AddThread and DecThread change the count under a Monitor lock. When DecThread brings the
 * count to zero it calls Destory, which drops the view, so View returns null from then on.
 * ThreadCount reads the count under the same lock.
 */
namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class ApiContext
    {
        private ModelValue m_objModelValue;

        public string m_sPlatfromID = string.Empty;
        private IApiView m_objView;
        private int m_nThreadCount;
        /// <summary>
        /// Lock object for m_nThreadCount. AddThread, DecThread and ThreadCount all enter it.
        /// </summary>
        private string m_sThreadCountLocker = "Locker";

        public TestApiFrm frmApi;
        public bool bRequest = false;
        public bool bClick = false;
        public bool bShow = false;
        public bool bReport = false;

        public ApiContext(IApiView objView)
        {
            m_objView = objView;
        }

        public ModelValue objModelValue
        {
            get
            {
                return m_objModelValue;
            }
            set
            {
                m_objModelValue = value;
            }
        }



        public void AddThread()
        {
            bool bLock = false;
            try
            {
                // Enter sets bLock only once the lock is taken, so the finally block exits only a
                // lock that is actually held.
                System.Threading.Monitor.Enter(m_sThreadCountLocker, ref bLock);
                m_nThreadCount++;
            }
            finally
            {
                if (bLock == true)
                {
                    System.Threading.Monitor.Exit(m_sThreadCountLocker);
                }
            }
        }

        public void DecThread()
        {
            bool bLock = false;
            try
            {
                System.Threading.Monitor.Enter(m_sThreadCountLocker, ref bLock);
                m_nThreadCount--;
                // Destory runs while the lock is still held, so no AddThread can run between the
                // decrement and the view reset. A later AddThread still finds the view null.
                if (m_nThreadCount == 0)
                {
                    Destory();
                }
            }
            finally
            {
                if (bLock == true)
                {
                    System.Threading.Monitor.Exit(m_sThreadCountLocker);
                }
            }
        }

        public int ThreadCount
        {
            get
            {
                int nCount = 0;
                bool bLock = false;
                try
                {
                    System.Threading.Monitor.Enter(m_sThreadCountLocker, ref bLock);
                    nCount = m_nThreadCount;
                }
                finally
                {
                    if (bLock == true)
                    {
                        System.Threading.Monitor.Exit(m_sThreadCountLocker);
                    }
                }
                return nCount;
            }
        }


        public IApiView View
        {
            get 
            {
                return m_objView;
            }
        }

        /// <summary>
        /// Clears only the view. The count, the model value and the flags keep their values.
        /// </summary>
        public void Destory()
        {
            m_objView = null;
        }
    }
}
