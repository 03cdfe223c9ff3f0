/*
 * Turns a comma-separated tag string such as "AdType:1,Area:全国" into Redis set memberships for one
 * ad, and undoes that. Each name:value pair maps to a set key. Area values go to a country or city
 * address set, and other known names go through GetTagsKey to a fixed key for each numeric code.
 * AddRedisTags adds the ad ID to each set and saves the whole string at ad:{id}:tags; DelRedisTags
 * removes the ID from the same sets and deletes that key. Both must parse the string the same way,
 * so they share GetTagsKey and the same splitting rules.
 */
using System;
using System.Linq;
using System.Text;

using ServiceStack.Redis;


namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class RedisTags
    {

        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="objHsTags"></param>
        /// <param name="sAdId"></param>
        /// <param name="objRedisClient"></param>
        /// <returns></returns>
        public static bool AddRedisTags(string objHsTags, string sAdId, RedisClient objRedisClient)
        {
            bool bln = false;

            // A null tag string throws here at Split. Split on ',' keeps empty entries, which the
            // IsNullOrEmpty check skips, so "a:1,,b:2" yields two pairs.
            string[] TagsItem = objHsTags.Split(',');
            string[] KeyValue;
            string rediskey = "";
            foreach (string str in TagsItem)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    KeyValue = str.Split(':');
                    // Entries with no colon or with more than one colon are ignored, so a city
                    // value containing ':' is skipped.
                    if (KeyValue.Length == 2)
                    {
                        rediskey = "";
                        if (KeyValue[0] == "Area")
                        {
                            rediskey = "Area";
                        }
                        else
                        { rediskey = GetTagsKey(KeyValue[0], KeyValue[1]); }

                        
                        if (!string.IsNullOrEmpty(rediskey))
                        {
                            if (rediskey == "Area")
                            {
                                // Any value containing 全国 maps to the single country set. Every
                                // other value becomes tag:address:city:{value}, so each distinct
                                // spelling gets its own set.
                                if (KeyValue[1].Contains("全国"))
                                {
                                    objRedisClient.SAdd("tag:address:country:" + "中国", System.Text.Encoding.UTF8.GetBytes(sAdId));
                                }
                                else
                                {
                                    objRedisClient.SAdd(string.Format("tag:address:city:{0}", KeyValue[1]), System.Text.Encoding.UTF8.GetBytes(sAdId));
                                }
                            }
                            else
                            {
                                objRedisClient.SAdd(rediskey, System.Text.Encoding.UTF8.GetBytes(sAdId));
                            }
                            // The result is true if at least one pair produced a key, even when
                            // others were skipped.
                            bln = true;
                        }
                    } 
                }
            
            }
            // The raw string is stored whenever it is non-empty, even if no pair matched, so
            // DelRedisTags can later replay it.
            if (!string.IsNullOrEmpty(objHsTags))
            {
                objRedisClient.Set(string.Format("ad:{0}:tags", sAdId), System.Text.Encoding.UTF8.GetBytes(objHsTags));
            }
            return bln;
        }
        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="sTagStr"></param>
        /// <param name="sAdId"></param>
        /// <param name="objRedisClient"></param>
        /// <returns></returns>
        public static bool DelRedisTags(string sTagStr, string sAdId, RedisClient objRedisClient)
        {
            bool bln = false;

            // Must mirror AddRedisTags step for step; a pair parsed differently here would leave
            // the ad in a set that AddRedisTags put it in.
            string[] TagsItem = sTagStr.Split(',');

            string[] KeyValue;
            string rediskey = "";
            foreach (string str in TagsItem)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    KeyValue = str.Split(':');
                    if (KeyValue.Length == 2)
                    {
                        rediskey = "";
                        if (KeyValue[0] == "Area")
                        {
                            rediskey = "Area";
                        }
                        else
                        { rediskey = GetTagsKey(KeyValue[0], KeyValue[1]); }


                        if (!string.IsNullOrEmpty(rediskey))
                        {
                            if (rediskey == "Area")
                            {
                                if (KeyValue[1].Contains("全国"))
                                {
                                    objRedisClient.SRem("tag:address:country:" + "中国", System.Text.Encoding.UTF8.GetBytes(sAdId));
                                }
                                else
                                {
                                    objRedisClient.SRem(string.Format("tag:address:city:{0}", KeyValue[1]), System.Text.Encoding.UTF8.GetBytes(sAdId));
                                }
                            }
                            else
                            {
                                objRedisClient.SRem(rediskey, System.Text.Encoding.UTF8.GetBytes(sAdId));
                            }
                            bln = true;
                        }
                    }
                }

            }

                // The stored tag string is deleted even when no pair matched, so a later DelAdTags
                // finds nothing to undo.
                objRedisClient.Del(string.Format("ad:{0}:tags", sAdId));
            return bln;
        }
        /// <summary>
        /// 获取类型的key
        /// </summary>
        /// <param name="sTagKey"></param>
        /// <param name="sTagValue"></param>
        /// <returns></returns>
        private static string GetTagsKey(string sTagKey, string sTagValue)
        {
            // An unknown name or an unmatched number returns the empty string, which both callers
            // treat as skip.
            string sKey = string.Empty;
            // Names are matched exactly and case-sensitively, spelled as in the case labels.
            switch (sTagKey)
            {
                case "PutInPlatformType":
                    {
                        // Convert.ToInt32 throws FormatException for non-numeric text, which
                        // aborts the calling add or delete after the earlier pairs have already
                        // been applied. Example: "AdType:x" throws, while "AdType:9" just returns
                        // empty.
                        switch (Convert.ToInt32(sTagValue))
                        {
                            case 1: sKey = "tag:client:android"; break;
                            case 2: sKey = "tag:client:ios"; break;
                            case 3: sKey = "tag:client:wp"; break;
                            default: break;
                        }
                        break;
                    }
                case "MobileNetWorkType":
                    {
                        switch (Convert.ToInt32(sTagValue))
                        {
                            // Each code maps to a fixed key suffix; for example
                            // MobileNetWorkType:2 gives tag:operator:10010.
                            case 1: sKey = "tag:operator:10086"; break;
                            case 2: sKey = "tag:operator:10010"; break;
                            case 3: sKey = "tag:operator:10000"; break;
                            case 4: sKey = "tag:operator:other"; break;
                            default: break;
                        }
                        break;
                    }
                case "NewWorkType":
                    {
                        switch (Convert.ToInt32(sTagValue))
                        {
                            case 1: sKey = "tag:net:2g"; break;
                            case 2: sKey = "tag:net:3g"; break;
                            case 3: sKey = "tag:net:wifi"; break;
                            case 4: sKey = "tag:net:other"; break;
                            default: break;
                        }
                        break;
                    }
                case "SexSectionType":
                    {
                        switch (Convert.ToInt32(sTagValue))
                        {
                            // These codes select age-range keys; for example SexSectionType:3
                            // gives tag:age:35_44.
                            case 1: sKey = "tag:age:18_24"; break;
                            case 2: sKey = "tag:age:25_34"; break;
                            case 3: sKey = "tag:age:35_44"; break;
                            case 4: sKey = "tag:age:45_54"; break;
                            case 5: sKey = "tag:age:55_64"; break;
                            case 6: sKey = "tag:age:65_"; break;
                            default: break;
                        }
                        break;
                    }
                case "AdType":
                    {
                        switch (Convert.ToInt32(sTagValue))
                        {
                            case 1: sKey = "tag:adtype:img"; break;
                            case 2: sKey = "tag:adtype:text"; break;
                            case 3: sKey = "tag:adtype:html5"; break;
                            case 4: sKey = "tag:adtype:gif"; break;
                            default: break;
                        }
                        break;
                    }
            }
            return sKey;
        }
    }
}
