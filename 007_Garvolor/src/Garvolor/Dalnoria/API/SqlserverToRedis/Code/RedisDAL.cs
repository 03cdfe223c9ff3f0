/*
 * Static helpers that write and remove one ad's data in Redis under keys of the form
 * ad:{id}:field, plus the shared hashes and sets used for coverage, tags, hours and display sizes.
 * Each method takes an already open RedisClient from the caller and issues its commands directly,
 * one after another, so a failure partway leaves the earlier commands applied. Tag and hour work
 * is handed to RedisTags and AdHour. AddTags only adds set memberships, so clearing stale ones
 * takes DelAdTags first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ServiceStack.Redis;
using ServiceStack.Redis.Support;

using Garvolor.Dalnoria.ASS.API.RedisToAss;

using Garvolor.Dalnoria.API.Model.RedisModel;
using Garvolor.Dalnoria.API.MaspToRedis;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class RedisDAL
    {
       

        /// <summary>
        /// 获取广告ID
        /// </summary>
        /// <param name="sAdID"></param>
        /// <param name="objRedisClient"></param>
        /// <returns></returns>
        public static byte[] GetAdID(string sAdID, RedisClient objRedisClient)
        {
            // Reads the ad:{id}:id key as raw bytes without decoding them.
            return objRedisClient.Get(string.Format("ad:{0}:id", sAdID));
        }

        /// <summary>
        /// 删除广告信息
        /// </summary>
        /// <param name="sAdID"></param>
        public static void DelAdBaseInfo(string sAdID, RedisClient objRedisClient)
        {
           
            // These are the eight per-ad base keys, and AddAdBaseInfo and UpdateAdBaseInfo build
            // the same list, so a new field has to be added in all three. The counter keys
            // realshownum, realclicknum and requestnum are not included, so the counts survive a
            // delete.
            string[] strKeys = { string.Format("ad:{0}:id", sAdID),
                             string.Format("ad:{0}:advertiserid", sAdID),
                             string.Format("ad:{0}:putinstarttime", sAdID),
                             string.Format("ad:{0}:putinendtime", sAdID),
                             string.Format("ad:{0}:putinmodeltype", sAdID),
                        string.Format("ad:{0}:lastupdate", sAdID),
                        string.Format("ad:{0}:price", sAdID),
                string.Format("ad:{0}:orderid", sAdID)};
            objRedisClient.Del(strKeys);
        }


        /// <summary>
        /// 添加广告信息
        /// </summary>
        /// <param name="objAd"></param>
        /// <param name="sPrice"></param>
        /// <param name="objRedisClient"></param>
        public static void AddAdBaseInfo(DAd objAd, string sPrice, RedisClient objRedisClient)
        {
            string[] strKeys ={  string.Format("ad:{0}:id", objAd.Id),
                            string.Format("ad:{0}:advertiserid", objAd.Id),
                             string.Format("ad:{0}:putinstarttime", objAd.Id),
                             string.Format("ad:{0}:putinendtime", objAd.Id),
                             string.Format("ad:{0}:putinmodeltype", objAd.Id),
                             string.Format("ad:{0}:lastupdate", objAd.Id),
                               string.Format("ad:{0}:price", objAd.Id),
                string.Format("ad:{0}:orderid", objAd.Id)};

            byte[][] bValue = {};
             

            DateTime date1 = DateTime.Now;
            DateTime date2 = date1.ToUniversalTime();
            // Gives seconds since the Unix epoch: 621355968000000000 is the tick count of
            // 1970-01-01 UTC, and one tick is 100 ns, so dividing by 10,000,000 yields seconds.
            // Example: 1970-01-01 00:01:00 UTC is 621355968600000000 ticks, which gives 60.
            long datss = long.Parse(((date2.Ticks - 621355968000000000) / 10000000).ToString());

            #region 设置key
            // requestnum decides whether the counters exist: only when it is missing or empty are
            // all three counters set to "0", so re-adding an ad keeps its running counts.
            byte[] objByte = objRedisClient.Get(string.Format("ad:{0}:requestnum", objAd.Id));

            if (objByte == null || (objByte != null && objByte.Count() == 0))
            {

                string[] strCounts ={string.Format("ad:{0}:realshownum", objAd.Id),
                  string.Format("ad:{0}:realclicknum", objAd.Id),
                  string.Format("ad:{0}:requestnum", objAd.Id)};

                byte[][] bValueCount ={System.Text.Encoding.UTF8.GetBytes("0"), System.Text.Encoding.UTF8.GetBytes("0"),
            System.Text.Encoding.UTF8.GetBytes("0")};


                // MSet writes the three counters in one command.
                objRedisClient.MSet(strCounts, bValueCount);
            }

            objRedisClient.MSet(strKeys, bValue);
            #endregion
        }
        /// <summary>
        ///更新广告信息 
        /// </summary>
        /// <param name="objAd"></param>
        /// <param name="sPrice"></param>
        /// <param name="objRedisClient"></param>
        public static void UpdateAdBaseInfo(DAd objAd, string sPrice, RedisClient objRedisClient)
        {
            // Uses the same eight keys as AddAdBaseInfo, but the counters are never checked or
            // reset here.
            string[] strKeys ={  string.Format("ad:{0}:id", objAd.Id),
                            string.Format("ad:{0}:advertiserid", objAd.Id),
                             string.Format("ad:{0}:putinstarttime", objAd.Id),
                             string.Format("ad:{0}:putinendtime", objAd.Id),
                             string.Format("ad:{0}:putinmodeltype", objAd.Id),
                             string.Format("ad:{0}:lastupdate", objAd.Id),
                             string.Format("ad:{0}:price", objAd.Id),
                string.Format("ad:{0}:orderid", objAd.Id)};

            byte[][] bValue = {};



            DateTime date1 = DateTime.Now;
            DateTime date2 = date1.ToUniversalTime();
            long datss = long.Parse(((date2.Ticks - 621355968000000000) / 10000000).ToString());


            objRedisClient.MSet(strKeys, bValue);
        }


        public static void DelAdTags(string sAdID, RedisClient objRedisClient)
        {
            // The tag string saved by RedisTags.AddRedisTags is the only record of which tag sets
            // hold this ad, so it is read back to undo them.
            byte[] obyte = objRedisClient.Get(string.Format("ad:{0}:tags", sAdID));

            string sHashStr = string.Empty;

            // With no stored tag string nothing is removed, not even the ad:{id}:tags key itself.
            if (obyte != null && obyte.Count() > 0)
            {
                sHashStr = Encoding.UTF8.GetString(obyte);
                RedisTags.DelRedisTags(sHashStr, sAdID, objRedisClient);
            }
            
        
        }
        public static void AddTags( string sAdID,string sTagStr, RedisClient objRedisClient)
        {
            // Adds the set memberships and stores sTagStr as the new ad:{id}:tags; memberships
            // added earlier are kept.
            RedisTags.AddRedisTags(sTagStr, sAdID, objRedisClient);
        }

        /// <summary>
        /// 删除投放时间段
        /// </summary>
        /// <param name="sAdID"></param>
        public static void DelAdHour(string sAdID, RedisClient objRedisClient)
        {
            AdHour.DelHour(sAdID, objRedisClient);
        }
        /// <summary>
        /// 添加投放时间段
        /// </summary>
        /// <param name="sAdID"></param>
        public static void AddHour(string sAdID, string sPutInHour, RedisClient objRedisClient)
        {
            AdHour.AddHour(sPutInHour, sAdID, objRedisClient);
        }
        /// <summary>
        /// 删除投放地址
        /// </summary>
        public static void DelAdCoverage(string sAdID, RedisClient objRedisClient)
        {

            // All coverage lives in one hash with one field per ad ID, so a single HDel removes
            // it.
            objRedisClient.HDel("adcoverage", System.Text.Encoding.UTF8.GetBytes(sAdID));

        }
        /// <summary>
        /// 添加投放地址
        /// </summary>
        /// <param name="lstAdLongLat"></param>
        public static void AddAdCoverage(string sAdID, List<DAdLongLat> lstAdLongLat, RedisClient objRedisClient)
        {
            // A null or empty list writes nothing and leaves any existing field in place.
            if (lstAdLongLat != null && lstAdLongLat.Count > 0)
            {
                List<AdCoverage> lstAcoverage = new List<AdCoverage>();

                AdCoverage objAdCoverage = null;

                 string strValue = string.Empty; ;
                foreach (DAdLongLat objLngLat in lstAdLongLat)
                {

                    objAdCoverage = new AdCoverage();
                    objAdCoverage.AId = objLngLat.AdID;
                    // Each TryParse leaves its value at 0 when the text does not parse, so bad or
                    // missing numbers are stored as 0 rather than rejected.
                    double dLat = 0;
                    if (!double.TryParse(objLngLat.Lat, out dLat))
                    { }
                    objAdCoverage.Lat = dLat;
                    double dLon = 0;
                    if (!double.TryParse(objLngLat.Long, out dLon))
                    { }
                    objAdCoverage.Long = dLon;
                    double dMaxLat = 0;
                    if (!double.TryParse(objLngLat.MaxLat, out dMaxLat))
                    { }
                    objAdCoverage.MaxLat = dMaxLat;
                    double dMaxLon = 0;
                    if (!double.TryParse(objLngLat.MaxLong, out dMaxLon))
                    { }
                    objAdCoverage.MaxLong = dMaxLon;
                    double dMinLat = 0;
                    if (!double.TryParse(objLngLat.MinLat, out dMinLat))
                    { }
                    objAdCoverage.MinLat = dMinLat;
                    double dMinLon = 0;
                    if (!double.TryParse(objLngLat.MinLong, out dMinLon))
                    { }
                    objAdCoverage.MinLong = dMinLon;
                    int nRaidus = 0;
                    if (!int.TryParse(objLngLat.Raidus, out nRaidus))
                    { }
                    objAdCoverage.Raidus = nRaidus;
                    // The stored value carries the ID, longitude, latitude and radius. Both the
                    // parsing above and this concatenation use the current culture. Example: ad 7
                    // at 116.4, 39.9 with radius 500 gives "7,116.4,39.9,500".
                    strValue = sAdID + "," + objAdCoverage.Long + "," + objAdCoverage.Lat + "," + objAdCoverage.Raidus;
                    // Every item writes to the same field, named by sAdID, so when the list has
                    // several items only the last one remains.
                    objRedisClient.HSet("adcoverage", System.Text.Encoding.UTF8.GetBytes(sAdID),
                      System.Text.Encoding.UTF8.GetBytes(strValue));
                    strValue = string.Empty;
                }
            }
        }
        /// <summary>
        /// 添加广告统计信息
        /// </summary>
        /// <param name="sAdID"></param>
        public static void AddAdCount(string sAdID, RedisClient objRedisClient)
        {


        }
        /// <summary>
        /// 删除广告展示类型信息
        /// </summary>
        /// <param name="sAdID"></param>
        public static void DelAdDisplay(string sAdID,RedisClient objRedisClient)
        {
            // Removes the ad from the three display-size sets; sizes outside these three are not
            // touched.
            objRedisClient.SRem("tag:display:160x25", Encoding.UTF8.GetBytes(sAdID));

            objRedisClient.SRem("tag:display:320x50", Encoding.UTF8.GetBytes(sAdID));

            objRedisClient.SRem("tag:display:640x100", Encoding.UTF8.GetBytes(sAdID));
        }
    }
}
