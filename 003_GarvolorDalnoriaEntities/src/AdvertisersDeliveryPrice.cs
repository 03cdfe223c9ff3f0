/*
 * Adds the query side of the price entity: lookup by key, paged listing of effective and undeleted
 * rows, selection of the configuration in force today, and two checks run before a save. The paged
 * listing and its count share one where clause built by the parameterless SearchWhere. Selection
 * of today's configuration falls back to the row flagged as default when no effective row starts
 * today.
 */
using System;
using System.Web;
using System.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using NewLife.Log;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.ASS.Common;
using System.Timers;
using System.Xml.Serialization;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主投放价格管理
    /// </summary>
    public partial class AdvertisersDeliveryPrice : BaseDalnoriaEntity<AdvertisersDeliveryPrice>
    {
        #region 对象操作

        /// <summary>
        /// 根据编号查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdvertisersDeliveryPrice FindByID(Int64 id)
        {
            // Below 1000 rows the lookup runs against the in-memory entity cache, and from 1000
            // upward it queries the database; for example, 999 rows search the cache and 1000 rows
            // issue a query. Neither path checks IsEffective or DeletionStateCode.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

        #region 拓展属性

        /// <summary>
        /// Builds a where clause from a search key through SearchWhereByKeys; a null or empty key
        /// leaves the expression without conditions, and its string form is returned as is.
        /// </summary>
        private static string SearchWhere(string key)
        {
            WhereExpression whereExp = new WhereExpression();
            if (!string.IsNullOrEmpty(key))
            {
                SearchWhereByKeys(whereExp.Builder, key);
            }
            return whereExp.ToString();
        }

        /// <summary>
        /// 根据过滤条件分页查找
        /// </summary>
        /// <param name="orderClause">排序条件</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="pageSize">每页多少条数据</param>
        /// <param name="totalPageCount">总页数</param>
        /// <returns>实体集合</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<AdvertisersDeliveryPrice> Search(string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<AdvertisersDeliveryPrice> models = null;
            try
            {
                if (string.IsNullOrEmpty(orderClause))
                {
                    // Without an explicit order, rows sort by SortCode ascending, then by newest
                    // ModifiedOn.
                    orderClause = _.SortCode + "," + _.ModifiedOn + " DESC";
                }
                // The page count is based on SearchCount, which counts every effective, undeleted
                // row, so it uses the same filter as the page query below.
                totalPageCount = BaseDalnoriaEntity<AdvertisersDeliveryPrice>.GetPageCount(SearchCount(0, 0), pageSize);
                // Pages are 1-based: with pageIndex 3 and pageSize 10 the query skips 20 rows and
                // returns the next 10; with the defaults it returns the first row only.
                models = FindAll(SearchWhere(), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace intact, so callers see the
                // same failure they would see without the try block.
                throw;
            }
            return models;
        }

        /// <summary>
        ///  根据过滤条件分页查找总的记录数
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns></returns>
        public static int SearchCount(int startRowIndex, int maximumRows)
        {
            // Both arguments are ignored; the count always covers every effective, undeleted row.
            return FindCount(SearchWhere(), null, null, 0, 0);
        }

        /// <summary>
        /// 查询条件（有效的）
        /// </summary>
        /// <returns></returns>
        private static string SearchWhere()
        {
            StringBuilder StrBuilder = new StringBuilder();
            // Produces " IsEffective = 1 AND DeletionStateCode = 0", using the column names from _
            // and literal bit values.
            StrBuilder.AppendFormat(" {0} = {1} AND {2} = {3}", _.IsEffective, 1, _.DeletionStateCode, 0);
            return StrBuilder.ToString();
        }

        /// <summary>
        /// 取得广告展示默认投放价格
        /// </summary>
        /// <returns></returns>
        public static AdvertisersDeliveryPrice GetDefaultAdvertisersDeliveryPrice()
        {
            DataSet defaultAds=null;
            AdvertisersDeliveryPrice iConfig = null;

            string sql = string.Empty;
            // Takes the single effective, undeleted row whose StartTime falls on the database
            // server's current day, comparing the yyyy-mm-dd text of both values; a row that
            // started at 08:00 today matches, and one that started yesterday does not.
            sql = @"select top 1 * from AdvertisersDeliveryPrice where IsEffective = 1 and DeletionStateCode = 0 and Convert(VARCHAR(10),GETDATE(),120)= Convert(VARCHAR(10),StartTime,120)  order by StartTime Desc";
            defaultAds = Meta.Query(sql);
            if (defaultAds != null && defaultAds.Tables != null && defaultAds.Tables[0].Rows.Count > 0)
            {
                DataRow iRow = defaultAds.Tables[0].Rows[0];
                // Only the first column is checked for DBNull; each cast below needs its column to
                // be non-null, so a DBNull in, for example, EndTime or ModifiedByName throws
                // InvalidCastException.
                if (!Convert.IsDBNull(defaultAds.Tables[0].Rows[0][0]))
                {
                    // The copy is built through the typed setters, so each assignment passes
                    // through OnPropertyChanging and OnPropertyChanged.
                    iConfig = new AdvertisersDeliveryPrice();
                    iConfig.TrafficSpecificGeographicPt = (decimal)iRow["TrafficSpecificGeographicPt"];
                    iConfig.TrafficSexPutInPt = (decimal)iRow["TrafficSexPutInPt"];
                    iConfig.TrafficPutInPrice = (decimal)iRow["TrafficPutInPrice"];
                    iConfig.TrafficPutInPlatFormPt = (decimal)iRow["TrafficPutInPlatFormPt"];
                    iConfig.TrafficPutInDatePt = (decimal)iRow["TrafficPutInDatePt"];
                    iConfig.TrafficNetWorkPutInPt = (decimal)iRow["TrafficNetWorkPutInPt"];
                    iConfig.TrafficMobileNetWorkPt = (decimal)iRow["TrafficMobileNetWorkPt"];
                    iConfig.TrafficDelineationGeographicPt = (decimal)iRow["TrafficDelineationGeographicPt"];
                    iConfig.TrafficAgeSectionPutInPt = (decimal)iRow["TrafficAgeSectionPutInPt"];
                    iConfig.StartTime = (DateTime)iRow["StartTime"];
                    iConfig.SortCode = (Int32)iRow["SortCode"];
                    iConfig.ShowSpecificGeographicPt = (decimal)iRow["ShowSpecificGeographicPt"];
                    iConfig.ShowSexPutInPt = (decimal)iRow["ShowSexPutInPt"];
                    iConfig.ShowPutInPlatFormPt = (decimal)iRow["ShowPutInPlatFormPt"];
                    iConfig.ShowPutInDatePt = (decimal)iRow["ShowPutInDatePt"];
                    iConfig.ShowNetWorkPutInPt = (decimal)iRow["ShowNetWorkPutInPt"];
                    iConfig.ShowMobileNetWorkPt = (decimal)iRow["ShowMobileNetWorkPt"];
                    iConfig.ShowDelineationGeographicPt = (decimal)iRow["ShowDelineationGeographicPt"];
                    iConfig.ShowAmountPutInPrice = (decimal)iRow["ShowAmountPutInPrice"];
                    iConfig.ShowAgeSectionPutInPt = (decimal)iRow["ShowAgeSectionPutInPt"];
                    iConfig.PriceConfigurationItems = (string)iRow["PriceConfigurationItems"];
                    iConfig.ModifiedOn = (DateTime)iRow["ModifiedOn"];
                    iConfig.ModifiedByName = (string)iRow["ModifiedByName"];
                    iConfig.ModifiedBy = (Int64)iRow["ModifiedBy"];
                    iConfig.IsEffective = (bool)iRow["IsEffective"];
                    iConfig.ID = (Int64)iRow["ID"];
                    iConfig.IsDefault = (bool)iRow["IsDefault"];
                    iConfig.EndTime = (DateTime)iRow["EndTime"];
                    iConfig.DeletionStateCode = (bool)iRow["DeletionStateCode"];
                    iConfig.CreatedByName = (string)iRow["CreatedByName"];
                    iConfig.CreatedBy = (Int64)iRow["CreatedBy"];
                    iConfig.CreatedOn = (DateTime)iRow["CreatedOn"];
                }
            }
            // Runs only when no row starts today or that row's first column is null. It then
            // returns whatever lookup result exists for the effective, undeleted row with
            // IsDefault set.
            if (null == iConfig)
            {
                string[] propertyNames = { _.IsEffective, _.DeletionStateCode, _.IsDefault };
                iConfig = Find(propertyNames, new object[] { true, false, true });
            }

            return iConfig;
        }

        /// <summary>
        /// 检查输入的编码值是否存在
        /// </summary>
        /// <param name="iCodeKey"></param>
        /// <param name="iCodeValue"></param>
        /// <returns></returns>
        public static Boolean CheckValueIsExist(string iCodeKey, string iCodeValue,Int64 iEntityId)
        {
            EntityList<AdvertisersDeliveryPrice> iEis = null;
            string[] propertyNames = { iCodeKey, _.IsEffective, _.DeletionStateCode };
            // iCodeKey is used as a column name and the value passes through SafeSql before
            // matching; only effective, undeleted rows count.
            iEis = FindAll(propertyNames, new object[] { SafeSql(iCodeValue), true, false });
            if (null != iEis && iEis.Count > 0)
            {
                // A positive iEntityId means an existing row is being edited: the value counts as
                // taken if two or more rows hold it, or if the single match is a different row.
                // For example, editing ID 7 with one match of ID 7 returns false, and with one
                // match of ID 9 returns true.
                if (iEntityId > 0)
                {
                    if (iEis.Count > 1)
                    {
                        return true;
                    }
                    else
                    {
                        if (iEntityId != iEis[0].ID)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // For a new entity (iEntityId of 0 or less), any match means the value already
                    // exists.
                    if (iEis.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 检查数据是否已经更改，如果未更改同时修改时间也不一致表示要进行更新操作
        ///  不一致时候要抛出异常
        /// </summary>
        /// <param name="iCheckData"></param>
        /// <returns></returns>
        public static int CheckDataIsModified(AdvertisersDeliveryPrice iCheckData)
        {
            string[] propertyNames = { _.ID, _.IsEffective, _.DeletionStateCode };
            // Reloads the row by ID, limited to effective, undeleted rows, so a row flagged
            // deleted since it was loaded counts as missing.
            AdvertisersDeliveryPrice iNewValue = Find(propertyNames, new object[] { iCheckData.ID, true, false });
            if (null != iNewValue)
            {
                // Both times are compared as text to the second, so 10:15:30.400 and 10:15:30.900
                // count as equal, while 10:15:30 and 10:15:31 differ and return 1.
                if (!iNewValue.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss").Equals(iCheckData.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    return 1;
                }
            }
            else
            {
                // Returns 2 when the row no longer exists as effective and undeleted, 1 when its
                // ModifiedOn differs, and 0 when it is unchanged.
                return 2;
            }
            return 0;
        }
        #endregion

    }
}
