using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.API.SqlserverToRedis.Code._302;
using Garvolor.Framework.Config;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class Api3Thread : IThreadExecuteBody<ApiContext>
    {
        private string m_sInfo = string.Empty;
        private ModelValue m_objModel = new ModelValue();
        private string m_sAsyncUrl = string.Empty;
        private string m_sTimeStamp = string.Empty;
        #region IThreadExecuteBody 成员

        public void OnStarting(MyThread<ApiContext> objThread)
        {
            objThread.Master.AddThread();
        }

        public void Execute(MyThread<ApiContext> objThread)
        {
            m_objModel = objThread.Master.objModelValue;
            try
            {
                int nFor = 0;
                int.TryParse(objThread.Master.View.IGetFor(), out nFor);
                for (int i = 0; i < nFor; i++)
                {
                    if (objThread.Master.bRequest)
                    {
                        Request(objThread);
                    }
                    if (objThread.Master.bShow)
                    {
                        if(m_objModel.sAsync=="1")
                        {
                            _302CallBack("1", objThread);
                        }
                        else
                        {
                            CallBack("1", objThread);;
                        }
                    }
                    if (objThread.Master.bClick)
                    {
                        if (m_objModel.sAsync == "1")
                        {
                            _302CallBack("2", objThread);
                        }
                        else
                        {
                            CallBack("2", objThread);
                        }
                    }
                    if (objThread.Master.bReport)
                    {
                        Report(objThread);
                    }
                }
            }
            catch (Exception ex)
            {
                objThread.Master.View.IRequestResult("出错：" + ex.ToString());
            }
            finally
            {
                objThread.Stop();
            }
        }

        public void OnExit(MyThread<ApiContext> objThread)
        {
            objThread.Master.DecThread();
        }

        #endregion
        public string Post(string postData, string sUrl)   //此方法完成的功能就是传递请求url
        {
            Encoding encoding = Encoding.UTF8;
            byte[] postDataByte = encoding.GetBytes(postData);

            //请求
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sUrl);
            request.ContentType = "application/json";
            request.ContentLength = postDataByte.Length;
            request.Method = "POST";

            //写入请求
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(postDataByte, 0, postDataByte.Length);
                stream.Close();
            }
            //得到结果
            string retString = string.Empty;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                retString = streamReader.ReadToEnd();
                response.Close();
            }
            return retString;
        }

        #region 请求
        private void Request(MyThread<ApiContext> objThread)
        {
            m_sInfo = string.Empty;
            m_objModel.sSessionId = string.Empty;
            //Json post 方式
            long lTimeStamp = DateHelper.DateTimeToUnix(DateTime.Now);
            string sTimestamp = lTimeStamp.ToString();

            StringBuilder sb = new StringBuilder();
            m_objModel.sOperator = string.IsNullOrEmpty(m_objModel.sOperator) ? "4" : m_objModel.sOperator;
            m_objModel.sNet = string.IsNullOrEmpty(m_objModel.sNet) ? "3" : m_objModel.sNet;
            m_objModel.sDeviceType = string.IsNullOrEmpty(m_objModel.sDeviceType) ? "1" : m_objModel.sDeviceType;

            sb.Append("{");
            sb.Append("\"user\": {\"id\":\"" + m_objModel.sKey + "\",\"token\":\"" + m_objModel.sSecretKey + "\"},");
            sb.Append("\"timestamp\":\"" + sTimestamp + "\",");
            sb.Append("\"imp\":{\"w\":\"" + m_objModel.sAw + "\",\"h\":\"" + m_objModel.sAh + "\",\"instl\":\"" + m_objModel.sAdSpaceType + "\"},");
            sb.Append("\"app\":{\"id\":\"" + m_objModel.sAppId + "\",\"name\":\"" + m_objModel.sAppName + "\",\"cat\":\"" + m_objModel.sCategory + "\",\"storeurl\":\"" + m_objModel.sStoreUrl + "\",\"ver\":\"" + m_objModel.sSdkVersion + "\",\"bundle\":\"" + m_objModel.sBundle + "\",\"keywords\":\"" + m_objModel.sKeywords + "\",\"pid\":\"" + m_objModel.sPid + "\",\"pub\":\"" + m_objModel.sPub + "\"},");

            sb.Append("\"device\":{\"imei\":\"" + m_objModel.sImei + "\",");
            sb.Append("\"mac\":\"" + m_objModel.sMac + "\",\"idfa\":\"" + m_objModel.sIdfa + "\",\"openudid\":\"" + m_objModel.sOpenUdid + "\",\"androidid\":\"" + m_objModel.sAndroidId + "\",\"aaid\":\"" + m_objModel.sAaid + "\",\"ip\":\"" + m_objModel.sIp + "\",");
            sb.Append("\"carrier\":\"" + m_objModel.sOperator + "\",\"make\":\"" + m_objModel.sMake + "\",\"model\":\"" + m_objModel.sModel + "\",\"os\":\"" + m_objModel.sClient + "\",\"osv\":\"" + m_objModel.sOsv + "\",\"connectiontype\":\"" + m_objModel.sNet + "\",\"devicetype\":\"" + m_objModel.sDeviceType + "\",\"lon\":\"" + m_objModel.sLong + "\",\"lat\":\"" + m_objModel.sLat + "\",\"w\":\"" + m_objModel.sPw + "\",\"h\":\"" + m_objModel.sPh + "\",\"ua\":\"" + m_objModel.sUa + "\"}");

            
            sb.Append("}");

            string sUrl = string.Empty;
            sUrl = Config.Api3Url + "get";
            objThread.Master.View.IRequestUrl(sUrl);
            string sPostResult = Post(sb.ToString(), sUrl);
            objThread.Master.View.IRequestResult(sPostResult);

            if (sPostResult.Contains("<status>100</status>") || sPostResult.Contains("\"status\":\"100\""))
            {
                m_sInfo = sPostResult;
                string strReg = "<sessionid>(?<Text>.*?)</sessionid>";
                MatchCollection mc = null;
                if (string.IsNullOrEmpty(m_objModel.sSessionId))
                {
                    strReg = "\"impid\":\"(?<Text>.*?)\"";
                    mc = Regex.Matches(sPostResult, strReg, RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    foreach (Match m in mc)
                    {
                        m_objModel.sSessionId = m.Groups["Text"].Value.ToString().Trim();
                    }

                }
                string sTmp = (SafeCast.SafeCastInt(objThread.Master.View.IGetRequestNum()) + 1).ToString();
                objThread.Master.View.IRequestNum(sTmp);
            }
            else
            {
                string sTmp = (SafeCast.SafeCastInt(objThread.Master.View.IGetFail()) + 1).ToString();
                objThread.Master.View.IFail(sTmp);
            }
        }
        #endregion

        #region 回调
        private void CallBack(string sType, MyThread<ApiContext> objThread)
        {
            m_sInfo = objThread.Master.View.IGetRequestResult();
            Result3 objResult = GetResultObject3(m_sInfo, Format.json);
            if (objResult == null)
            {
                objThread.Master.View.ICallBackResult("回调无数据");
                return;
            }
            if (objResult.Status != "100")
            {
                objThread.Master.View.ICallBackResult("状态码：" + objResult.Status + " | "+objResult.Msg);
                return;
            }

            string iurl = string.Empty;
            string curl = string.Empty;
            iurl = objResult.Data.Ad.Creative.monitor.iurl[0];
            curl = objResult.Data.Ad.Creative.monitor.curl[0];

            string sClickCallbackUrl = string.Empty;
            if (sType == "1")
            {
                sClickCallbackUrl = iurl;
                objThread.Master.View.ICallbackUrl(sClickCallbackUrl);
            }
            else
            {
                sClickCallbackUrl = curl;
                objThread.Master.View.IClickUrl(sClickCallbackUrl);
            }
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sClickCallbackUrl);
            req.UserAgent = "Mozilla/5.0 (Linux; U; Android 2.2.2; zh-cn; LG-P355 Build/FRG83) AppleWebKit/533.1 (KHTML, like Gecko) Version/4.0 Mobile Safari/533.1";
            string sResult = String.Empty;
            using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
            {
                StreamReader sr = new StreamReader(response.GetResponseStream());
                sResult = sr.ReadToEnd();
                response.Close();
            }
            objThread.Master.View.ICallBackResult(sResult);
            if (sType == "1")
            {
                string sTmp = (SafeCast.SafeCastInt(objThread.Master.View.IGetShowNum()) + 1).ToString();
                objThread.Master.View.IShowNum(sTmp);
            }
            else
            {
                string sTmp = (SafeCast.SafeCastInt(objThread.Master.View.IGetClickNum()) + 1).ToString();
                objThread.Master.View.IClickNum(sTmp);
            }
        }

        private void _302CallBack(string sType, MyThread<ApiContext> objThread)
        {
        }
        #endregion

        #region 报告
        private void Report(MyThread<ApiContext> objThread)
        {
            string sTimeStamp = DateHelper.DateTimeToUnix(DateTime.Now).ToString();
            Dictionary<string, string> diction = new Dictionary<string, string>();
            diction.Add("format", m_objModel.sFormat);
            diction.Add("timestamp", sTimeStamp);
            diction.Add("key", m_objModel.sKey);
            diction.Add("startdate", m_objModel.sStartDate);
            diction.Add("enddate", m_objModel.sEndDate);
            string sSign = getSignature(diction, m_objModel.sSecretKey);

            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kvp in diction)
            {
                sb.AppendFormat("&{0}={1}", kvp.Key, kvp.Value);
            }
            sb.AppendFormat("&{0}={1}", "sign", sSign);
            string sUrl = string.Empty;
            sUrl = Config.ApiUrl + "report?" + sb.ToString().Substring(1);
            objThread.Master.View.IReportUrl(sUrl);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sUrl);
            HttpWebResponse response = (HttpWebResponse)req.GetResponse();
            StreamReader streamReader = new StreamReader(response.GetResponseStream());
            string sResult = streamReader.ReadToEnd();
            response.Close();
            objThread.Master.View.IRequestResult(sResult);
        }
        #endregion

        #region 公共方法
        public static string getSignature(IDictionary<string,string> parameters,string secret)
        {
            IDictionary<string,string> sortedParams=new SortedDictionary<string,string>(parameters);
            IEnumerator<KeyValuePair<string,string>> dem=sortedParams.GetEnumerator();
            StringBuilder keyvalue=new StringBuilder();
            while(dem.MoveNext())
            {
                KeyValuePair<string,string> item=dem.Current;
                string key=item.Key;
                string value=dem.Current.Value;
                if(!string.IsNullOrEmpty(key)&&!string.IsNullOrEmpty(value))
                {
                    keyvalue.Append(key).Append("=").Append(value);
                }
            }
            keyvalue.Append(secret);
            MD5 md5=MD5.Create();
            byte[] bytes=md5.ComputeHash(Encoding.UTF8.GetBytes(keyvalue.ToString()));
            StringBuilder result=new StringBuilder();
            for(int i=0;i<bytes.Length;i++)
            {
                string hex=bytes[i].ToString("x");//一个byte为8位，可用两个十六进制位表示
                if(hex.Length==1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }

        public static Result GetResultObject(string sInfo, Format format)
        {
            if (string.IsNullOrEmpty(sInfo))
            {
                return null;
            }
            Result objResult = new Result();
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(sInfo);
            switch (format)
            {
                case Format.json:
                    using (MemoryStream ms = new System.IO.MemoryStream(buffer))
                    {
                        DataContractJsonSerializer dcj = new DataContractJsonSerializer(typeof(Result));
                        objResult = (Result)dcj.ReadObject(ms);
                    }
                    break;
                default:                    
                    break;
            }            
            return objResult;
        }

        public static Result3 GetResultObject3(string sInfo, Format format)
        {
            if (string.IsNullOrEmpty(sInfo))
            {
                return null;
            }
            Result3 objResult = new Result3();
            objResult = Garvolor.Framework.Common.JsonHelper.JSONToObject<Result3>(sInfo);
            return objResult;
        }
        #endregion
    }
}
