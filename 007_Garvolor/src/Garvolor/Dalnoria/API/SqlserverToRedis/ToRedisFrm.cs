/*
 * A monitor window that starts and stops several background worker threads and shows each worker's
 * progress and error messages in its own pair of list boxes. The form passes itself as the IView
 * into a shared MContext, so workers report back by calling the public Show and ShowError methods
 * from their own threads. Each of those methods marshals the call to the UI thread with Invoke
 * before touching a list box, and each error variant also writes the line to the error log under
 * its own category. The toolbar buttons are enabled and disabled through SetViewState so that
 * Start, Stop and Config follow a fixed cycle.
 */
using System;
using System.Windows.Forms;
using Garvolor.Dalnoria.API.SqlserverToRedis.Code;
using Garvolor.Framework.Log;

namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    public partial class ToRedisFrm : Form, IView
    {
        /// <summary>
        /// Shared by every worker started in one run and rebuilt on each Start; Stop leaves it in
        /// place, so FormClosing can still read its ThreadCount.
        /// </summary>
        private MContext objContext;
        /// <summary>
        /// Worker handles stay null until Start creates them, and Stop sets them back to null;
        /// btnStop_Click skips any that are null, so a worker whose Config flag was off is ignored.
        /// </summary>
        private MyThread<MContext> m_objAdThread;
        private MyThread<MContext> m_objAdSDKThread;
        private MyThread<MContext> m_objRedisQueueThread;

        private MyThread<MContext> m_objRedisTimeThread;
        /// <summary>
        /// Created and started together with the AdSDK worker, under the same AdSDKIsRun flag.
        /// </summary>
        private MyThread<MContext> m_objAdPlatformProvider;
        public ToRedisFrm()
        {
            InitializeComponent();
        }
        #region  IView 成员

        /// <summary>
        /// Called from worker threads; the lock serialises concurrent callers of this method, and
        /// because Invoke waits for the UI thread, the lock is held until the line has been added.
        /// </summary>
        public void AdSDKShow(string sDebug)
        {
            lock (lbAdSDKShow)
            {
                // InvokeRequired is true when the caller is not the thread that created the form,
                // which is the case for the workers; on the UI thread the view method runs
                // directly.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DAdSDKShow(_AdSDKShowView), new object[] { sDebug });
                }
                else
                    _AdSDKShowView(sDebug);
            }
        }

        /// <summary>
        /// Same marshalling pattern as AdSDKShow, but it locks the error list box.
        /// </summary>
        public void AdSDKShowError(string sDebug)
        {
            lock (lbAdSDKShowError)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DAdSDKShowError(_AdSDKShowErrorView), new object[] { sDebug });
                }
                else
                    _AdSDKShowErrorView(sDebug);
            }
        }

        /// <summary>
        /// Runs only on the UI thread and puts the newest line at the top. At 500 items the whole
        /// list is cleared rather than trimmed, so the 501st message leaves exactly one line.
        /// </summary>
        private void _AdSDKShowView(string sDebug)
        {
            if (lbAdSDKShow.Items.Count >= 500)
            {
                lbAdSDKShow.Items.Clear();
            }
            lbAdSDKShow.Items.Insert(0, "[ " + DateTime.Now.ToString() + " ]  " + sDebug);
        }

        /// <summary>
        /// Adds the same timestamped line to the error list and passes it to LogHelper with the
        /// "AdSDK" tag, so each error also goes to the log.
        /// </summary>
        private void _AdSDKShowErrorView(string sDebug)
        {
            if (lbAdSDKShowError.Items.Count >= 500)
            {
                lbAdSDKShowError.Items.Clear();
            }
            string str = "[ " + DateTime.Now.ToString() + " ]  " + sDebug;
            lbAdSDKShowError.Items.Insert(0, str);
            LogHelper.WriteLog(str, "ErrorLog", new string[] { "AdSDK" });
        }

        /// <summary>
        /// Same pattern as AdSDKShow, for the Ad list box.
        /// </summary>
        public void ADShow(string sDebug)
        {
            lock (lbAdShow)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DAdShow(_AdShowView), new object[] { sDebug });
                }
                else
                    _AdShowView(sDebug);
            }
        }

        public void ADShowError(string sDebug)
        {
            lock (lbAdShowError)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DAdShowError(_AdShowErrorView), new object[] { sDebug });
                }
                else
                    _AdShowErrorView(sDebug);
            }
        }

        private void _AdShowView(string sDebug)
        {
            if (lbAdShow.Items.Count >= 500)
            {
                lbAdShow.Items.Clear();
            }
            lbAdShow.Items.Insert(0, "[ " + DateTime.Now.ToString() + " ]  " + sDebug);
        }

        /// <summary>
        /// Clears at 500 like the other views and logs under the "Ad" tag.
        /// </summary>
        private void _AdShowErrorView(string sDebug)
        {
            if (lbAdShowError.Items.Count >= 500)
            {
                lbAdShowError.Items.Clear();
            }
            string str = "[ " + DateTime.Now.ToString() + " ]  " + sDebug;
            lbAdShowError.Items.Insert(0, str);
            LogHelper.WriteLog(str, "ErrorLog", new string[] { "Ad" });
        }

        /// <summary>
        /// Same marshalling pattern, for the Redis queue worker's output.
        /// </summary>
        public void RedisQueueShow(string sDebug)
        {
            lock (lbRedisQueueShow)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DRedisQueueShow(_RedisQueueShowView), new object[] { sDebug });
                }
                else
                    _RedisQueueShowView(sDebug);
            }
        }

        public void RedisQueueShowError(string sDebug)
        {
            lock (lbRedisQueueShowError)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DRedisQueueShowError(_RedisQueueShowErrorView), new object[] { sDebug });
                }
                else
                    _RedisQueueShowErrorView(sDebug);
            }
        }

        private void _RedisQueueShowView(string sDebug)
        {
            if (lbRedisQueueShow.Items.Count >= 500)
            {
                lbRedisQueueShow.Items.Clear();
            }
            lbRedisQueueShow.Items.Insert(0, "[ " + DateTime.Now.ToString() + " ]  " + sDebug);
        }

        /// <summary>
        /// Logs under the "RedisQueue" tag after inserting the line at the top.
        /// </summary>
        private void _RedisQueueShowErrorView(string sDebug)
        {
            if (lbRedisQueueShowError.Items.Count >= 500)
            {
                lbRedisQueueShowError.Items.Clear();
            }
            string str = "[ " + DateTime.Now.ToString() + " ]  " + sDebug;
            lbRedisQueueShowError.Items.Insert(0, str);
            LogHelper.WriteLog(str, "ErrorLog", new string[] { "RedisQueue" });
        }
        /// <summary>
        /// Same marshalling pattern, for the Redis time worker's output.
        /// </summary>
        public void RedisTimeShow(string sDebug)
        {
            lock (lbRedisTimeShow)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DRedisTimeShow(_RedisTimeShowView), new object[] { sDebug });
                }
                else
                    _RedisTimeShowView(sDebug);
            }
        }

        public void RedisTimeShowError(string sDebug)
        {
            lock (lbRedisTimeShowError)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DRedisTimeShowError(_RedisTimeShowErrorView), new object[] { sDebug });
                }
                else
                    _RedisTimeShowErrorView(sDebug);
            }
        }

        private void _RedisTimeShowView(string sDebug)
        {
            if (lbRedisTimeShow.Items.Count >= 500)
            {
                lbRedisTimeShow.Items.Clear();
            }
            lbRedisTimeShow.Items.Insert(0, "[ " + DateTime.Now.ToString() + " ]  " + sDebug);
        }

        /// <summary>
        /// Logs under the "RedisTime" tag.
        /// </summary>
        private void _RedisTimeShowErrorView(string sDebug)
        {
            if (lbRedisTimeShowError.Items.Count >= 500)
            {
                lbRedisTimeShowError.Items.Clear();
            }
            string str = "[ " + DateTime.Now.ToString() + " ]  " + sDebug;
            lbRedisTimeShowError.Items.Insert(0, str);
            LogHelper.WriteLog(str, "ErrorLog", new string[] { "RedisTime" });
        }

        /// <summary>
        /// Same marshalling pattern, for the platform provider worker's output.
        /// </summary>
        public void AdPlatformProviderShow(string sDebug)
        {
            lock (lbAdPlatformProviderShow)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DAdPlatformProviderShow(_AdPlatformProviderShowView),
                        new object[] { sDebug });
                }
                else
                    _AdPlatformProviderShowView(sDebug);
            }
        }

        public void AdPlatformProviderShowError(string sDebug)
        {
            lock (lbAdPlatformProviderShowError)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DAdPlatformProviderShowError(_AdPlatformProviderShowErrorView),
                        new object[] { sDebug });
                }
                else
                    _AdPlatformProviderShowErrorView(sDebug);
            }
        }

        private void _AdPlatformProviderShowView(string sDebug)
        {
            if (lbAdPlatformProviderShow.Items.Count >= 500)
            {
                lbAdPlatformProviderShow.Items.Clear();
            }
            lbAdPlatformProviderShow.Items.Insert(0,
                "[ " + DateTime.Now.ToString() + " ]  " + sDebug);
        }

        /// <summary>
        /// Logs under the "AdPlatformProvider" tag.
        /// </summary>
        private void _AdPlatformProviderShowErrorView(string sDebug)
        {
            if (lbAdPlatformProviderShowError.Items.Count >= 500)
            {
                lbAdPlatformProviderShowError.Items.Clear();
            }
            string str = "[ " + DateTime.Now.ToString() + " ]  " + sDebug;
            lbAdPlatformProviderShowError.Items.Insert(0, str);
            LogHelper.WriteLog(str, "ErrorLog", new string[] { "AdPlatformProvider" });
        }
        #endregion

        #region  按钮点击事件
        /// <summary>
        /// Disables every button while the workers start, builds a new context bound to this view,
        /// starts only the workers whose Config flag equals 1, and then switches to the running
        /// state. If every flag is off, the form still shows as running with no workers.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            SetViewState(VIEWSTATE.Starting);
            objContext = new MContext(this);

            // One flag starts two workers: the AdSDK scan and the platform provider scan.
            if (Config.AdSDKIsRun == 1)
            {
                // Every worker gets the same objContext, which gives it the IView callbacks on
                // this form.
                m_objAdSDKThread = MyThread<MContext>.Create<AdSDKThread>(objContext);
                m_objAdSDKThread.Start();

                m_objAdPlatformProvider = MyThread<MContext>.Create<PlatformProviderThread>(objContext);
                m_objAdPlatformProvider.Start();
            }

            if (Config.AdIsRun == 1)
            {
                m_objAdThread = MyThread<MContext>.Create<AdThread>(objContext);
                m_objAdThread.Start();
            }

            if (Config.RedisQueueIsRun == 1)
            {
                m_objRedisQueueThread = MyThread<MContext>.Create<RedisQueueThread>(objContext);
                m_objRedisQueueThread.Start();
            }

            if (Config.RedisTimeIsRun == 1)
            {
                m_objRedisTimeThread = MyThread<MContext>.Create<RedisTimeThread>(objContext);
                m_objRedisTimeThread.Start();
            }

            SetViewState(VIEWSTATE.Runing);
        }
        /// <summary>
        /// Stop enables Start and Config; Runing enables only Stop; Starting and Stoping disable
        /// all three buttons, so a second click cannot arrive mid-transition. Config can be opened
        /// only while stopped.
        /// </summary>
        private void SetViewState(VIEWSTATE eViewState)
        {
            switch (eViewState)
            {
                case VIEWSTATE.Stop:
                    btnStart.Enabled = true;
                    btnStop.Enabled = false;
                    btnConfig.Enabled = true;
                    break;

                case VIEWSTATE.Stoping:
                    btnStop.Enabled = false;
                    btnStart.Enabled = false;
                    btnConfig.Enabled = false;
                    break;

                case VIEWSTATE.Runing:
                    btnStart.Enabled = false;
                    btnStop.Enabled = true;
                    btnConfig.Enabled = false;
                    break;

                case VIEWSTATE.Starting:
                    btnStop.Enabled = false;
                    btnStart.Enabled = false;
                    btnConfig.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Puts the buttons in the stopped state first, so the automatic start below goes through
        /// the same Starting-to-Runing change as a manual click.
        /// </summary>
        private void ToRedisFrm_Load(object sender, EventArgs e)
        {
            SetViewState(VIEWSTATE.Stop);
            //检查是否在自动运行
            if (Config.IsAutoRun == 1)
            {
                // The handler never reads sender or e, so passing null is harmless.
                btnStart_Click(null, null);
            }
        }
        /// <summary>
        /// Stops each worker that was started and clears its field, so a later Start creates fresh
        /// workers. The view returns to Stop once every Stop call has returned.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            SetViewState(VIEWSTATE.Stoping);
            if (m_objAdSDKThread != null)
            {
                m_objAdSDKThread.Stop();
                m_objAdSDKThread = null;
            }
            if (m_objAdThread != null)
            {
                m_objAdThread.Stop();
                m_objAdThread = null;
            }
            if (m_objRedisQueueThread != null)
            {
                m_objRedisQueueThread.Stop();
                m_objRedisQueueThread = null;
            }
            if (m_objRedisTimeThread != null)
            {
                m_objRedisTimeThread.Stop();
                m_objRedisTimeThread = null;
            }
            if (m_objAdPlatformProvider != null)
            {
                m_objAdPlatformProvider.Stop();
                m_objAdPlatformProvider = null;
            }
            SetViewState(VIEWSTATE.Stop);
        }

        /// <summary>
        /// Closing is refused while the context reports running threads; before the first Start
        /// objContext is null and the form closes freely.
        /// </summary>
        private void ToRedisFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (objContext != null && objContext.ThreadCount > 0)
            {
                MessageBox.Show("运用程序正在运行，不允许关闭");
                // Cancelling keeps the form open, so the user must press Stop before closing.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens the configuration dialog modally; the using block disposes it once the dialog is
        /// closed.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            using (ConfigFrm frm = new ConfigFrm())
            {
                frm.ShowDialog();
            }
        }
        #endregion
        #region 控件与方法代表
        /// <summary>
        /// Each delegate matches its view method's string parameter, so Invoke can call that method
        /// on the UI thread.
        /// </summary>
        private delegate void DAdSDKShow(string sDebug);
        private delegate void DAdSDKShowError(string sDebug);

        private delegate void DAdShow(string sDebug);
        private delegate void DAdShowError(string sDebug);

        private delegate void DRedisQueueShow(string sDebug);
        private delegate void DRedisQueueShowError(string sDebug);

        private delegate void DRedisTimeShow(string sDebug);
        private delegate void DRedisTimeShowError(string sDebug);

        private delegate void DAdPlatformProviderShow(string sDebug);
        private delegate void DAdPlatformProviderShowError(string sDebug);
        #endregion
    }
}
