/*
 * Polls a table of platform-provider change rows and mirrors each row into the Redis hash
 * "adplatform", keyed by the provider ID, then deletes the row from the source through
 * MaspToRedisDAL. It plugs into MyThread as an IThreadExecuteBody<MContext>: OnStarting and OnExit
 * adjust the master's thread count, and Execute loops until IsOver is set. Each pass fetches up to
 * TopNum rows, opens one Redis client for the whole batch and reports every step through the
 * master's RedisView. Errors are written to the view, and the loop keeps running after the
 * configured sleep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using Garvolor.Framework.Cache;

using Garvolor.Dalnoria.API.Model.RedisModel;

using Garvolor.Dalnoria.API.MaspToRedis;

using ServiceStack.Redis.Support;

using ServiceStack.Redis;

using Garvolor.Framework.Config;
using ServiceStack.Text;
using Garvolor.Framework.Common;
namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class PlatformProviderThread : IThreadExecuteBody<MContext>
    {
        private MaspToRedisDAL objToRedisDal = new MaspToRedisDAL();
        /// <summary>
        /// Pause in milliseconds passed to Thread.Sleep between passes, read from Config once per
        /// instance.
        /// </summary>
        private int m_nThreadSleep = Config.ThreadSleep;

        /// <summary>
        /// Upper bound on the number of rows fetched in one pass.
        /// </summary>
        private int m_nTopNum = Config.TopNum;

        static ObjectSerializer objserializer = new ObjectSerializer();
        public void OnStarting(MyThread<MContext> objThread)
        {
            objThread.Master.AddThread(); 
        }

        public void Execute(MyThread<MContext> objThread)
        {
            IView objView = objThread.Master.RedisView;
            // Reused across rows; a fresh instance is assigned for each add or update.
            AdPlatformProvider objAdPlatformProvider = null;
            // The stop flag is checked only between passes, so Stop takes effect after the current
            // batch and its sleep finish.
            while (!objThread.IsOver)
            {
                try
                {

                    objView.AdPlatformProviderShow("开始扫描AdPlatformProvider表......");
                    List<DAdPlatformProvider> lstPlatform = new List<DAdPlatformProvider>();
                    lstPlatform = objToRedisDal.GetAdPlatformProviderList(this.m_nTopNum);
                    if (lstPlatform == null || lstPlatform.Count == 0)
                    {

                        objView.AdPlatformProviderShow("AdPlatformProvider表无符合条件的数据......");
                        // When a pass finds nothing, this sleep and the one in finally both run,
                        // because continue still passes through the finally block, so the thread
                        // waits twice the configured interval before the next scan.
                        Thread.Sleep(m_nThreadSleep);
                        continue;
                    }

                    // One pooled client serves the whole batch and is disposed at the end of the
                    // using block, even on error.
                    using (IRedisClient client = RedisManager.GetClient())
                    {
                        // The as-cast expects the pool to hand out a RedisClient; the HGet, HSet
                        // and HDel calls below go through it.
                        RedisClient objRedisClient = client as RedisClient;

                        if (!string.IsNullOrEmpty(RedisConfigs.GetConfig().PassWord))
                        {
                            objRedisClient.Password = RedisConfigs.GetConfig().PassWord;
                        }
                        string ip = objRedisClient.Host;
                        string port = objRedisClient.Port.ToString();
                        objView.AdPlatformProviderShow(string.Format("AdPlatformProvider表开始导入Redis[ server {0}:{1}]......", ip, port));

                        foreach (DAdPlatformProvider objPlatform in lstPlatform)
                        {

                            // Reads the existing hash field for this provider before choosing the
                            // action; a null or empty result means the field is absent.
                            var byplatform = objRedisClient.HGet("adplatform", Encoding.UTF8.GetBytes(objPlatform.PlatformProviderID));

                            // Command 0 deletes the field; any other command writes it.
                            if (objPlatform.Command == 0)
                            {

                                if (byplatform != null && byplatform.Count() > 0)
                                {
                                    objRedisClient.HDel("adplatform", Encoding.UTF8.GetBytes(objPlatform.PlatformProviderID));
                                    objView.AdPlatformProviderShow(string.Format("{0} to Redis > server {1}:{2} , key:{3} 字段：{4}", "删除", ip, port, "adplatform", objPlatform.PlatformProviderID));
                                }
                                else
                                {
                                    objView.AdPlatformProviderShow(string.Format("{0} to Redis > server {1}:{2} , key:{3} 字段：{4}", "删除 key不存在 ", ip, port, "adplatform", objPlatform.PlatformProviderID));
                                }
                            }
                            else
                            {
                                int operType = objPlatform.Command;
                                // A Command of 1 is logged as an add only when the field was
                                // absent. Example: Command 1 with an existing field gives operType
                                // 2, and the log says update. Any other nonzero command is also
                                // logged as an update.
                                if (objPlatform.Command == 1 && byplatform != null && byplatform.Count() > 0) operType = 2;

                                objAdPlatformProvider = new AdPlatformProvider();
                                objAdPlatformProvider.PlatformProviderID = objPlatform.PlatformProviderID;
                                objAdPlatformProvider.ShowPutInPrice = objPlatform.ShowPutInPrice;
                                objAdPlatformProvider.ClickPutInPrice = objPlatform.ClickPutInPrice;
                                // Only the ID, show price and click price are stored, as JSON,
                                // overwriting any existing value.
                                objRedisClient.HSet("adplatform", Encoding.UTF8.GetBytes(objPlatform.PlatformProviderID), Encoding.UTF8.GetBytes(JsonSerializer.SerializeToString<AdPlatformProvider>(objAdPlatformProvider)));
                                objView.AdPlatformProviderShow(string.Format("{0} to Redis > server {1}:{2} , key:{3} 字段：{4}", operType==1?"添加":"更新", ip, port, "adplatform", objPlatform.PlatformProviderID));
                            }
                            // The source row is removed only after its Redis write returns. If
                            // Redis throws, the catch skips this row and the rest of the batch, so
                            // they are fetched again on the next pass. The ID must parse as an
                            // Int32, or Convert throws and the row stays.
                            objToRedisDal.DelAdPlatformProvider(Convert.ToInt32(objPlatform.PlatformProviderID), (ECommand)objPlatform.Command, true);
                            objView.AdPlatformProviderShow(string.Format("删除AdPlatformProvider表AdPlatformProviderID={0}......", objPlatform.PlatformProviderID));
                        }

                    }
                }
                catch (Exception error)
                {
                    objView.AdPlatformProviderShowError(error.ToString());
                }
                finally
                {
                    Thread.Sleep(m_nThreadSleep);
                }
                continue;
            }
        }

        public void OnExit(MyThread<MContext> objThread)
        {
            objThread.Master.DecThread();
        }
    }
}
