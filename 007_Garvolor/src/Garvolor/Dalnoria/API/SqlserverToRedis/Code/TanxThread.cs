using System;
using System.Net;
using System.IO;
using ProtoBuf;
using Tanx;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class TanxThread : IThreadExecuteBody<TanxContext>
    {

        #region private
        private string m_sInfo = string.Empty;
        #endregion

        #region IThreadExecuteBody 成员

        public void OnStarting(MyThread<TanxContext> objThread)
        {
            objThread.Master.AddThread();
        }

        public void Execute(MyThread<TanxContext> objThread)
        {
            try            
            {
                int nFor = 0;
                int.TryParse(objThread.Master.View.IGetFor(), out nFor);
                int nRequestNumber = 0;
                for (int i = 0; i < nFor; i++)
                {
                    nRequestNumber++;
                    if (objThread.Master.bRequest)
                    {
                        Request(objThread);
                    }
                    objThread.Master.View.IValue(nRequestNumber.ToString(), "Request");
                }
            }
            catch (Exception ex)
            {
                objThread.Master.View.IValue("出错：" + ex.ToString(), "ResultValue");
            }
            finally 
            {
                objThread.Stop();                
            }
        }

        public void OnExit(MyThread<TanxContext> objThread)
        {
            objThread.Master.DecThread();
        }

        #endregion

        #region 请求
        private void Request(MyThread<TanxContext> objThread)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(objThread.Master.sRequestUrl);
            req.Method = "POST";
            req.ContentType = "application/octet-stream";
            using (Stream outstream = req.GetRequestStream())
            {
                Serializer.Serialize<BidRequest>(outstream, objThread.Master.objBidRequest);
            }

            BidResponse objResponse = new BidResponse();
            string sBid = string.Empty;
            using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
            {
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                objResponse = Serializer.Deserialize<BidResponse>(streamReader.BaseStream);
                if (objResponse != null && objResponse.ads != null && objResponse.ads.Count > 0)
                {
                    sBid = objResponse.ads[0].html_snippet;
                }
                else
                {
                    sBid = "bid=" + objResponse.bid + " 不竞价";
                }
                response.Close();
            }
            objThread.Master.View.IValue(sBid, "ResultValue");
        }
        #endregion

    }
}
