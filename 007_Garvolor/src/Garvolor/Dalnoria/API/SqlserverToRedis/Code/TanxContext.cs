using System.Threading;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class TanxContext
    {
        #region private
        private Tanx.BidRequest m_objBidRequest;
        private ITanxView m_objView;
        private int m_nThreadCount;

        #endregion

        #region public
        public TestApiFrm frmApi;
        public bool bRequest;
        public bool bClick;
        public bool bShow;
        public bool bWin;
        #endregion

        #region 构造

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objView">视图</param>
        public TanxContext(ITanxView objView)
        {
            m_objView = objView;
        }
        #endregion

        #region 公共

        public string sRequestUrl = string.Empty;

        public Tanx.BidRequest objBidRequest
        {
            get { return m_objBidRequest; }
            set { m_objBidRequest = value; }
        }
        #endregion

        #region 线程

        private string m_sThreadCountLocker = "Locker";
        public void AddThread()
        {
            bool isLocked = false;
            string operateThreadCountLocker = m_sThreadCountLocker;
            try
            {
                System.Threading.Monitor.Enter(operateThreadCountLocker, ref isLocked);
                m_nThreadCount++;
            }
            finally
            {
                if (isLocked) System.Threading.Monitor.Exit(operateThreadCountLocker);
            }
        }

        public void DecThread()
        {
            bool isLocked = false;
            string operateThreadCountLocker = m_sThreadCountLocker;
            try
            {
                System.Threading.Monitor.Enter(operateThreadCountLocker, ref isLocked);
                m_nThreadCount--;
                if (m_nThreadCount == 0) this.Destory();
            }
            finally
            {
                if (isLocked) System.Threading.Monitor.Exit(operateThreadCountLocker);
            }
        }

        public int ThreadCount
        {
            get
            {
                bool isLocked = false;
                string operateThreadCountLocker = m_sThreadCountLocker;
                try
                {
                    System.Threading.Monitor.Enter(operateThreadCountLocker, ref isLocked);
                    return m_nThreadCount;
                }
                finally
                {
                    if (isLocked) System.Threading.Monitor.Exit(operateThreadCountLocker);
                }
            }
        }
        #endregion

        #region other
        public ITanxView View { get { return m_objView; } }

        #endregion
        public void Destory()
        {
            m_objView = null;
        }
    }
}
