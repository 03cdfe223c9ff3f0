/*
 * Maintains Redis sets that index ad ids by hour of day, one set per hour under the keys
 * tag:putintime:00 to tag:putintime:23. AddHour parses a comma-separated hour list and adds the ad
 * id to each matching set, and it expands the token 24 to all 24 sets. DelHour removes the id from
 * every hour set. Both store the id as its UTF-8 bytes, so the removal must use the same id text
 * to match the member. Both use a RedisClient supplied by the caller, which also disposes it.
 */
using System;
using System.Text;
using System.Data;
using ServiceStack.Redis;
using ServiceStack.Redis.Support;
using Garvolor.Dalnoria.API.MaspToRedis;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class AdHour
    {
        /// <summary>
        /// 时间标签
        /// </summary>
        /// <param name="sPutInHour">投放小时，全天使用all</param>
        /// <param name="sAdId">广告Id</param>
        /// <param name="objRedisClient">redisClient</param>
        public static void AddHour(string sPutInHour, string sAdId, RedisClient objRedisClient)
        {

            string key = string.Empty;
            // Splitting "01,,24" gives "01", "" and "24", and the empty token is skipped below. A
            // null sPutInHour throws here.
            foreach (string item in sPutInHour.Split(','))
            {
                if (!string.IsNullOrEmpty(item))
                {
                    // Reset for every token so that a token matching no case cannot reuse the
                    // previous token's key.
                    key = string.Empty;
                    // Only the exact two-digit tokens 00 to 24 set a key. Tokens such as "7", "
                    // 01" or "25" leave key empty and are ignored.
                    switch (item)
                    {
                        case "00":
                            key = "tag:putintime:00";
                            break;
                        case "01":
                            key = "tag:putintime:01";
                            break;
                        case "02":
                            key = "tag:putintime:02";
                            break;
                        case "03":
                            key = "tag:putintime:03";
                            break;
                        case "04":
                            key = "tag:putintime:04";
                            break;
                        case "05":
                            key = "tag:putintime:05";
                            break;
                        case "06":
                            key = "tag:putintime:06";
                            break;
                        case "07":
                            key = "tag:putintime:07";
                            break;
                        case "08":
                            key = "tag:putintime:08";
                            break;
                        case "09":
                            key = "tag:putintime:09";
                            break;
                        case "10":
                            key = "tag:putintime:10";
                            break;
                        case "11":
                            key = "tag:putintime:11";
                            break;
                        case "12":
                            key = "tag:putintime:12";
                            break;
                        case "13":
                            key = "tag:putintime:13";
                            break;
                        case "14":
                            key = "tag:putintime:14";
                            break;
                        case "15":
                            key = "tag:putintime:15";
                            break;
                        case "16":
                            key = "tag:putintime:16";
                            break;
                        case "17":
                            key = "tag:putintime:17";
                            break;
                        case "18":
                            key = "tag:putintime:18";
                            break;
                        case "19":
                            key = "tag:putintime:19";
                            break;
                        case "20":
                            key = "tag:putintime:20";
                            break;
                        case "21":
                            key = "tag:putintime:21";
                            break;
                        case "22":
                            key = "tag:putintime:22";
                            break;
                        case "23":
                            key = "tag:putintime:23";
                            break;
                        // 24 stands for the whole day, so it sets the sentinel "all" instead of a
                        // set key.
                        case "24":
                            key = "all";
                            break;
                    }
                    if (!string.IsNullOrEmpty(key))
                    {
                        // In the "all" branch key is overwritten with each hour key in turn, so
                        // the sentinel is used up here.
                        if (key == "all")
                        {
                            //添加广告进全天key中

                            for (int i = 0; i < 24; i++)
                            {
                                // Pads single digits, so i = 7 gives tag:putintime:07, the same
                                // key the switch produces for "07".
                                if (i < 10)
                                {
                                    key = "tag:putintime:0" + i;
                                }
                                else
                                {
                                    key = "tag:putintime:" + i;
                                }
                                // SAdd ignores a member that is already present. So listing an
                                // hour twice, or giving 24 together with single hours, still
                                // leaves the id in each set once.
                                objRedisClient.SAdd(key, Encoding.UTF8.GetBytes(sAdId));
                            }
                        }
                        else
                        {
                            objRedisClient.SAdd(key, Encoding.UTF8.GetBytes(sAdId));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除时间标签
        /// </summary>
        /// <param name="sAdId"></param>
        /// <param name="objRedisClient"></param>
        public static void DelHour(string sAdId, RedisClient objRedisClient)
        {
            string key = string.Empty;
            // Removes the id from all 24 hour sets without checking which sets hold it. SRem on an
            // absent member or a missing key changes nothing.
            for (int i = 0; i < 24; i++)
            {
                if (i < 10)
                {
                    key = "tag:putintime:0" + i;
                }
                else
                {
                    key = "tag:putintime:" + i;
                }
                objRedisClient.SRem(key, Encoding.UTF8.GetBytes(sAdId));
            }
        }
    }
}
