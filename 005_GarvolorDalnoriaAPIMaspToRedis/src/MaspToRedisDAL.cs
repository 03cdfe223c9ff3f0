using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.API.Model;
using Garvolor.Dalnoria.API.Model.RedisModel;
using System.Transactions;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    /// <summary>
    /// The class holds no state beyond the lock object and the connection string, so one instance
    /// can serve any number of calls. Public members are the entry points; the private helpers
    /// (AddAd, AddAdOrder, AddAdSchedule, AddAdToBudgets, DelOrder(string), AddAdImageSize) are
    /// reached only through the methods that open a TransactionScope.
    /// </summary>
    public class MaspToRedisDAL
    {
        /// <summary>
        /// Lock object taken by every database method. It holds string.Empty, which is one shared
        /// string instance, so the locks serialize calls across all instances of this class and
        /// with any other code that locks the same string, not just within one object. C# locks are
        /// reentrant on the same thread, which is what lets AddAdPlatformProvider and AddSdkVersion
        /// call their Exist and Del helpers while already holding it.
        /// </summary>
        protected string m_sLocker = string.Empty;

        #region private -- 字段

        /// <summary>
        /// Read from appSettings when an instance is created, since field initializers run during
        /// construction. If the key is absent the indexer returns null and ToString throws, so
        /// creating the object fails before any query can run. Every SqlHelper call in the class
        /// passes this same string.
        /// </summary>
        private string sConnStr = System.Configuration.ConfigurationManager.AppSettings["MaspToRedisConnStr"].ToString();

        #endregion 

        #region 广告平台价格

        #region 添加广告平台信息列表-- 添加广告平台价格

        #region 查询广告平台商信息

        /// <summary>
        /// 查询广告平台商信息
        /// </summary>
        /// <returns>广告平台商 对象</returns>
        public List<DAdPlatformProvider> GetAdPlatformProviderList(int nTop)
        {
            // Returns up to nTop provider rows ordered by PlatformProviderID and then IndexID, one
            // DAdPlatformProvider per row. An empty table gives an empty list, never null. IndexID
            // is selected for ordering but is not copied onto the objects.
            List<DAdPlatformProvider> lstAdPlatformProvider = new List<DAdPlatformProvider>();
            DAdPlatformProvider objAdPlatformProvider = null;
            string strSQL;
            lock (m_sLocker)
            {
                // The TOP count has no parameter placeholder; it is filled into the statement text
                // by the string.Format call below, so nTop of 0 produces TOP 0 and an empty list.
                strSQL= @"SELECT   TOP {0}                                               
	                                           [IndexID]
                                              ,[PlatformProviderID]
                                              ,[ShowPutInPrice]
                                              ,[ClickPutInPrice]
                                              ,[Command]
                                              ,[AdPlatformKey]
                                              ,[SecretKey]
                                              ,[CallbackSource]
                                              ,[IsRTB]
                                          FROM 
                                              [AdPlatformProvider] ORDER BY [PlatformProviderID],IndexID asc";
                // After this the statement has no placeholders, which is why the reader call
                // passes an empty parameter array.
                strSQL = string.Format(strSQL, nTop);
                try
                {
                    // The using block disposes the reader even when mapping a row throws, and any
                    // rows already added are discarded because the exception leaves the method.
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objAdPlatformProvider = new DAdPlatformProvider();
                            objAdPlatformProvider.PlatformProviderID = DataReadHelper.GetValue<string>("PlatformProviderID", reader);
                            objAdPlatformProvider.ShowPutInPrice = DataReadHelper.GetValue<string>("ShowPutInPrice", reader);
                            objAdPlatformProvider.ClickPutInPrice = DataReadHelper.GetValue<string>("ClickPutInPrice", reader);
                            objAdPlatformProvider.Command = DataReadHelper.GetValue<int>("Command", reader);
                            objAdPlatformProvider.Key = DataReadHelper.GetValue<string>("AdPlatformKey", reader);
                            objAdPlatformProvider.SecretKey = DataReadHelper.GetValue<string>("SecretKey", reader);
                            objAdPlatformProvider.CallbackSource = DataReadHelper.GetValue<string>("CallbackSource", reader);
                            // A null or empty IsRTB column is normalized to the string 0, so
                            // callers always see a value; the column is read twice, once to test
                            // it and once to assign it.
                            objAdPlatformProvider.IsRTB = string.IsNullOrEmpty(DataReadHelper.GetValue<string>("IsRTB", reader)) ? "0" : DataReadHelper.GetValue<string>("IsRTB", reader);
                            lstAdPlatformProvider.Add(objAdPlatformProvider);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a mapping error on one row, surfaces as a plain
                    // Exception with the prefixed message; the original exception is not attached
                    // as InnerException, so callers only get its message text. Every method in the
                    // class follows this same pattern.
                    throw new Exception("获取查询广告平台商信息失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAdPlatformProvider;
        }

        #endregion

        #region 删除广告平台信息

        /// <summary>
        /// 删除广告平台信息
        /// </summary>
        /// <param name="nID">广告平台商ID 主键</param>
        /// <param name="eComm">指令</param>
        /// <returns>删除是否成功</returns>
        public int DelAdPlatformProvider(int nID, ECommand eComm,bool IsBak)
        {
            // Deletes the provider rows matching both PlatformProviderID and the command code.
            // With IsBak set, the same batch first replaces any earlier backup of those rows in
            // AdPlatformProvider_bak with a copy of the current ones. Returns the count
            // SqlHelper.ExecuteNonQuery reports for the whole batch.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = "";
                // Order inside the backup batch matters: old backup rows for the key are cleared
                // before the copy so repeated deletes do not stack duplicate backups, and the copy
                // runs before the live DELETE so the rows still exist to be copied. select * needs
                // the _bak table to have the same column layout as the live table.
                if (IsBak)
                {
                    strSQL = @"
                    delete from AdPlatformProvider_bak where [PlatformProviderID] = @PlatformProviderID and Command=@Command 
                    insert into AdPlatformProvider_bak
                    select * from AdPlatformProvider where [PlatformProviderID] = @PlatformProviderID and Command=@Command
                    ";
                }
                // The live DELETE is appended with a leading space so it joins the backup
                // statements as a separate statement of one batch; without IsBak it is the whole
                // command.
                strSQL += " DELETE FROM [AdPlatformProvider] WHERE [PlatformProviderID] = @PlatformProviderID and Command=@Command";

                parameters = new SqlParameter[] {
                new SqlParameter("PlatformProviderID", SqlDbType.Int),
                new SqlParameter("Command", SqlDbType.Int)
                };

                // The enum is cast to int because the Command column is bound as SqlDbType.Int;
                // ExistAdPlatformProvider and AddAdPlatformProvider use the same cast, so all
                // three agree on the key.
                parameters[0].Value = nID;
                parameters[1].Value = (int)eComm;

                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除广告平台商信息失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        #endregion

        #region 查询广告平台商信息是否已经存在
        /// <summary>
        /// 查询广告平台商信息是否已经存在
        /// </summary>
        /// <param name="nID">主键</param>
        /// <param name="eComm">指令</param>
        /// <returns>是否已经存在</returns>
        public bool ExistAdPlatformProvider(int nID, ECommand eComm)
        {
            // Reports whether at least one provider row has this PlatformProviderID and command
            // code. ExecuteScalar yields the first column of the first row, so a match gives the
            // value 1 and no match gives null, which the null check turns into false.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            object objValue;

            lock (m_sLocker)
            {
                strSQL = " SELECT 1 FROM AdPlatformProvider WHERE PlatformProviderID=@PlatformProviderID and Command=@Command";

                parameters = new SqlParameter[] {
                new SqlParameter("PlatformProviderID", SqlDbType.Int),
                new SqlParameter("Command", SqlDbType.Int)
                };

                parameters[0].Value = nID;
                parameters[1].Value = (int)eComm;

                try
                {
                    objValue = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    // Comparing the text form with 1 accepts the integer the query returns;
                    // several matching rows still give true because only the first row is read.
                    if (objValue != null && objValue.ToString() == "1")
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Exist 广告平台商信息失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #region 添加广告平台信息
        /// <summary>
        /// 添加广告平台信息
        /// </summary>
        /// <param name="objAdPlatformProvider">广告平台商实体</param>
        /// <param name="eComm">指令</param>
        /// <returns>添加是否成功</returns>
        public bool AddAdPlatformProvider(AdPlatformProvider objAdPlatformProvider, ECommand eComm)
        {
            // Upserts by replacement: any row with the same provider ID and command is deleted and
            // a fresh row is inserted, so afterwards the table holds only the latest values for
            // that key. Returns true when the insert reports at least one affected row.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            int nResult;

            lock (m_sLocker)
            {
                // This runs inside the lock, and the nested Exist and Del calls take the same lock
                // again, which works because Monitor locks are reentrant on one thread.
                // PlatformProviderID is a string on the model and must parse as an int here;
                // otherwise Convert.ToInt32 throws before any SQL runs, outside the try, so that
                // exception reaches the caller unwrapped.
                if (ExistAdPlatformProvider(Convert.ToInt32(objAdPlatformProvider.PlatformProviderID), eComm))
                {
                    // IsBak is false, so replacing a provider writes nothing to
                    // AdPlatformProvider_bak; only DelAdPlatformProvider called directly with
                    // IsBak true keeps a backup.
                    DelAdPlatformProvider(Convert.ToInt32(objAdPlatformProvider.PlatformProviderID), eComm,false);
                }
                // IndexID is not in the column list, so the table assigns it;
                // GetAdPlatformProviderList orders by it as the second key.
                strSQL = @"INSERT INTO [AdPlatformProvider]
                                                   (
                                                   [PlatformProviderID]
                                                   ,[ShowPutInPrice]
                                                   ,[ClickPutInPrice]
                                                   ,[Command]       
                                                   ,[AdPlatformKey]
                                                   ,[SecretKey]
                                                   ,[CallbackSource]
                                                   ,[IsRTB]
                                                   )
                                             VALUES
                                                   (
                                                   @PlatformProviderID
                                                   ,@ShowPutInPrice
                                                   ,@ClickPutInPrice
                                                   ,@Command
                                                   ,@AdPlatformKey
                                                   ,@SecretKey
                                                   ,@CallbackSource
                                                   ,@IsRTB
                                                   )";

                parameters = new SqlParameter[] {
                new SqlParameter("PlatformProviderID", SqlDbType.Int),
                new SqlParameter("ShowPutInPrice", SqlDbType.Decimal),
                new SqlParameter("ClickPutInPrice", SqlDbType.Decimal),
                new SqlParameter("Command", SqlDbType.Int),
                new SqlParameter("AdPlatformKey", SqlDbType.NVarChar,50),
                new SqlParameter("SecretKey", SqlDbType.NVarChar,50),
                new SqlParameter("CallbackSource", SqlDbType.Int),
                new SqlParameter("IsRTB", SqlDbType.Int)
                };

                parameters[0].Value = objAdPlatformProvider.PlatformProviderID;
                // Empty price strings are sent as 0; a non-empty string is given to a Decimal
                // parameter as text, so it must be convertible to a decimal for the command to
                // run.
                parameters[1].Value = string.IsNullOrEmpty(objAdPlatformProvider.ShowPutInPrice) ? "0" : objAdPlatformProvider.ShowPutInPrice;
                parameters[2].Value = string.IsNullOrEmpty(objAdPlatformProvider.ClickPutInPrice) ? "0" : objAdPlatformProvider.ClickPutInPrice;
                parameters[3].Value = (int)eComm;
                parameters[4].Value = objAdPlatformProvider.Key;
                parameters[5].Value = objAdPlatformProvider.SecretKey;
                parameters[6].Value = objAdPlatformProvider.CallbackSource;
                // IsRTB follows the same empty-to-0 rule as the read path, so a provider written
                // without it reads back as 0.
                parameters[7].Value = string.IsNullOrEmpty(objAdPlatformProvider.IsRTB) ? "0" : objAdPlatformProvider.IsRTB;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                    if (nResult > 0)
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("添加广告平台商信息失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #endregion

        #endregion

        #region 广告排期--核心表

        #region 添加广告排期 -- 核心服务表
       
        /// <summary>
        /// 添加广告排期
        /// </summary>
        /// <param name="objAdSchedule"></param>
        /// <returns></returns>
        private int AddAdSchedule(DAdSchedule objAdSchedule)
        {
            // Inserts one schedule row and returns the affected-row count. It is called only from
            // AddAd, right after BakAdSchedule has moved that ad's rows for the same OrderIndex to
            // backup. The AdId comes from the schedule object as the caller built it, while
            // OrderIndex has already been overwritten by AddAd with the ad's index.
            int nResult = 0;

            string strSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                strSQL = @"INSERT INTO [AdSchedule]
                                                   ([AdId]
                                                   ,[DaySchedule]
                                                   ,[Hours]
                                                   ,[OrderIndex])
                                             VALUES
                                                   (@AdId
                                                   ,@DaySchedule
                                                   ,@Hours
                                                   ,@OrderIndex)
                                                ";

                // Parameter order must match the positional assignments below; adding a column
                // means inserting the parameter and shifting every following index.
                parameters = new SqlParameter[] {
                new SqlParameter("AdId", SqlDbType.Int),
                new SqlParameter("DaySchedule", SqlDbType.DateTime),
                new SqlParameter("Hours", SqlDbType.VarChar,100),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = objAdSchedule.AdId;
                parameters[1].Value = objAdSchedule.DaySchedule;
                parameters[2].Value = objAdSchedule.Hours;
                parameters[3].Value = objAdSchedule.OrderIndex;
                try
                {                   
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("添加广告排期失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        #endregion

        #region 获取广告排期

        /// <summary>
        /// 获取广告排期
        /// </summary>
        /// <param name="sAdID">广告ID</param>
        /// <param name="OrderIndex">订单索引</param>
        public List<DAdSchedule> GetAdScheduleList(int sAdID, int OrderIndex)
        {
            // Returns the schedule rows of one ad within one order version, earliest DaySchedule
            // first. An ad or index with no rows gives an empty list.
            List<DAdSchedule> lstAdSchedule = new List<DAdSchedule>();
            DAdSchedule objAdSchedule = null;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                // Filtering on both AdID and OrderIndex keeps schedules of older versions of the
                // same ad out of the result, since AddAd inserts schedules per OrderIndex.
                strSQL = @"SELECT [AdId]
                                             ,[DaySchedule]
                                             ,[Hours]
                                             ,[OrderIndex]
                                          FROM [AdSchedule] where [AdID]=@AdID and OrderIndex=@OrderIndex order by DaySchedule";
                                              
                try
                {
                    parameters = new SqlParameter[] {   
                        new SqlParameter("AdID", SqlDbType.Int),
                        new SqlParameter("OrderIndex", SqlDbType.BigInt)
                        
                        };

                    parameters[0].Value = sAdID;
                    parameters[1].Value = OrderIndex;
                   
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, parameters))
                    {
                        while (reader.Read())
                        {                           
                            objAdSchedule = new DAdSchedule();
                            objAdSchedule.AdId = DataReadHelper.GetValue<int>("AdID", reader);
                            objAdSchedule.DaySchedule = DataReadHelper.GetValue<DateTime>("DaySchedule", reader);
                            objAdSchedule.Hours = DataReadHelper.GetValue<string>("Hours", reader);
                            objAdSchedule.OrderIndex = DataReadHelper.GetValue<int>("OrderIndex", reader);
                            lstAdSchedule.Add(objAdSchedule);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取广告排期失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAdSchedule;
        }

        #endregion

        #region 获取排期

        /// <summary>
        /// 获取明天的广告排期
        /// </summary>
        public List<DAdSchedule> GetAdScheduleListByNextDay()
        {
            // Returns every schedule row, across all ads and all order versions, whose DaySchedule
            // equals tomorrow as measured by this process's local clock. Example: a call late in
            // the evening returns the next day's rows, while a call a minute after midnight
            // already looks one day further ahead.
            List<DAdSchedule> lstAdSchedule = new List<DAdSchedule>();
            DAdSchedule objAdSchedule = null;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @"SELECT [AdId]
                                             ,[DaySchedule]
                                             ,[Hours]
                                          FROM [AdSchedule] where DaySchedule=@NextDay order by DaySchedule";

                try
                {
                    parameters = new SqlParameter[] {   
                        new SqlParameter("NextDay", SqlDbType.Date)
                        
                        };

                    // Date drops the time part and the parameter is typed Date, so a DaySchedule
                    // value stored with a time other than midnight would not equal it.
                    parameters[0].Value = DateTime.Now.AddDays(1).Date;

                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, parameters))
                    {
                        while (reader.Read())
                        {
                            // OrderIndex is not selected by this query, so the returned objects
                            // keep its default value.
                            objAdSchedule = new DAdSchedule();
                            objAdSchedule.AdId = DataReadHelper.GetValue<int>("AdID", reader);
                            objAdSchedule.DaySchedule = DataReadHelper.GetValue<DateTime>("DaySchedule", reader);
                            objAdSchedule.Hours = DataReadHelper.GetValue<string>("Hours", reader);
                            lstAdSchedule.Add(objAdSchedule);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取广告排期失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAdSchedule;
        }

        #endregion

        #region 删除广告
        /// <summary>
        /// 删除订单下广告的排期（先备份）
        /// </summary>
        /// <param name="sOrderID">广告订单</param>
        /// <param name="OrderIndex">订单索引</param>
        /// <returns>影响行数</returns>
        public int DelAdScheduleByOrderID(string sOrderID, int OrderIndex)
        {
            // Moves the schedules of every ad in the order, for one OrderIndex, into
            // AdSchedule_bak: it clears earlier backups for that set, copies the live rows and
            // then deletes them, all in one batch. The ads are found through the Ad table, so this
            // must run while the Ad rows still exist; DelOrderInfo calls it before DelAdByOrderID
            // for that reason.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {

                // The Ad subquery matches on OrderID only; the OrderIndex filter applies to the
                // schedule rows themselves. The three statements repeat the same filter so the
                // backup, the copy and the delete cover exactly the same rows.
                strSQL = @" 
                delete from AdSchedule_bak where AdId in(select Id from [Ad] WHERE [OrderID] = @OrderID) and OrderIndex=@OrderIndex
                insert into AdSchedule_bak
                select * from AdSchedule where AdId in(select Id from [Ad] WHERE [OrderID] = @OrderID) and OrderIndex=@OrderIndex
                delete from AdSchedule where AdId in (select Id from Ad where OrderID=@OrderID) and OrderIndex=@OrderIndex
                ";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.VarChar,50),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = sOrderID;
                parameters[1].Value = OrderIndex;
                
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除Ad(广告信息)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 备份AdSchedule
        /// <summary>
        /// 备份AdSchedule
        /// </summary>
        /// <param name="nAdID"></param>
        /// <param name="nOrderIndex"></param>
        /// <returns></returns>
        public int BakAdSchedule(int nAdID, int nOrderIndex)
        {
            // Besides copying to AdSchedule_bak, the batch deletes the live rows: it clears the
            // backup for this ad and index, copies the current rows there and removes them, so
            // afterwards the ad has no schedules for that index until new ones are inserted. AddAd
            // relies on this before re-adding schedules. Returns the batch's affected-row count.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {

                strSQL = @"delete from AdSchedule_bak where AdId=@AdId and OrderIndex=@OrderIndex
                insert into AdSchedule_bak
                select * from AdSchedule where AdId=@AdId and OrderIndex=@OrderIndex
                delete from AdSchedule where AdId=@AdId and OrderIndex=@OrderIndex";

                parameters = new SqlParameter[] {
                new SqlParameter("AdId", SqlDbType.Int),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = nAdID;
                parameters[1].Value = nOrderIndex;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("BakAdSchedule失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 根据日期获取排期数
        /// <summary>
        /// 根据日期获取排期数
        /// </summary>
        /// <param name="sDay"></param>
        /// <returns></returns>
        public int GetScheduleCountByDay(string sDay)
        {
            // Counts schedule rows on one day across all ads and versions. The day arrives as a
            // string and is bound to a Date parameter, so it must be a form SqlClient can convert
            // to a date; the scalar count goes through SafeCast.SafeCastInt.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;
            object o;
            lock (m_sLocker)
            {
                strSQL = "select count(0) from AdSchedule where DaySchedule=@DaySchedule";
                try
                {
                    parameters = new SqlParameter[] {
                        new SqlParameter("DaySchedule", SqlDbType.Date)

                    };
                    parameters[0].Value = sDay;
                    o = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    nResult = SafeCast.SafeCastInt(o);                                      
                }
                catch (Exception ex)
                {
                    throw new Exception("取创意数失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #endregion

        #region 广告预算--核心表

        #region 添加广告预算 -- 核心服务表
        /// <summary>
        /// 添加广告预算
        /// </summary>
        /// <param name="objAdToBudgets">广告预算实体</param>
        /// <returns>成功 或 失败</returns>
        private int AddAdToBudgets(DAdToBudgets objAdToBudgets)
        {
            // Inserts one daily budget row for an order version and returns the affected-row
            // count. Every caller sets OrderIndex to the new order's identity just before calling,
            // which is what links the budget to that version.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @"INSERT INTO [AdToBudgets]
                                                       ([OrderID]
                                                       ,[DaySchedule]
                                                       ,[DayBudget]
                                                       ,OrderIndex)
                                                 VALUES
                                                       (@OrderID
                                                       ,@DaySchedule
                                                       ,@DayBudget
                                                       ,@OrderIndex)";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.VarChar,50),
                new SqlParameter("DaySchedule", SqlDbType.DateTime),
                new SqlParameter("DayBudget", SqlDbType.Decimal),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = objAdToBudgets.OrderID;
                parameters[1].Value = objAdToBudgets.DaySchedule;
                parameters[2].Value = objAdToBudgets.DayBudget;
                parameters[3].Value = objAdToBudgets.OrderIndex;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                }
                catch (Exception ex)
                {
                    throw new Exception("添加订单预算价失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 获取广告预算

        /// <summary>
        /// 获取广告预算
        /// </summary>
        /// <param name="sOrderID">广告订单ID</param>
        /// <param name="OrderIndex">订单索引</param>
        public List<DAdToBudgets> GetAdToBudgetsList(string sOrderID, int OrderIndex)
        {

            // Returns the daily budgets of one order version in DaySchedule order, or an empty
            // list when the version has none.
            List<DAdToBudgets> lstAdToBudgets = new List<DAdToBudgets>();
            DAdToBudgets objAdToBudgets = null;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @"SELECT [OrderID]
                                              ,[DaySchedule]
                                              ,[DayBudget]
                                              ,[OrderIndex]
                                          from 
                                              [AdToBudgets] 
                                          where [OrderID]=@OrderID and OrderIndex=@OrderIndex order by DaySchedule
                                        ";

                try
                {
                    parameters = new SqlParameter[] {
                    new SqlParameter("OrderID", SqlDbType.VarChar,50),
                    new SqlParameter("OrderIndex", SqlDbType.BigInt)

                        };

                    parameters[0].Value = sOrderID;
                    parameters[1].Value = OrderIndex;
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, parameters))
                    {
                        while (reader.Read())
                        {
                            objAdToBudgets = new DAdToBudgets();
                            objAdToBudgets.OrderID = DataReadHelper.GetValue<string>("OrderID", reader);
                            objAdToBudgets.DaySchedule = DataReadHelper.GetValue<DateTime>("DaySchedule", reader);
                            objAdToBudgets.DayBudget = DataReadHelper.GetValue<decimal>("DayBudget", reader);
                            objAdToBudgets.OrderIndex = DataReadHelper.GetValue<int>("OrderIndex", reader);
                            lstAdToBudgets.Add(objAdToBudgets);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取订单预算价失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAdToBudgets;
        }

        #endregion

        #endregion

        #region 广告订单--核心表

        #region 添加广告订单 -- 核心服务表
        /// <summary>
        /// 添加广告订单表
        /// </summary>
        /// <param name="objOrder">广告订单实体</param>
        /// <returns></returns>
        private int AddAdOrder(DAdOrder objOrder,EComm eComm)
        {
            // Inserts the order row and returns its identity, which the save methods then stamp as
            // OrderIndex on the order's ads and budgets. Besides copying fields, it makes an empty
            // end time open-ended and turns the ShowFreDay and ClkFreDay codes into day counts
            // before storing them, so what GetOrderList later reads back from those columns is a
            // day count, not the code.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;
            
            lock (m_sLocker)
            {
                // SELECT @@IDENTITY in the same batch returns the last identity value generated in
                // this session, which ExecuteScalar hands back as the new row's key; AddTime comes
                // from the server clock.
                strSQL = @"INSERT INTO [AdOrder]
                                                           (
                                                            [OrderID]
                                                           ,[PutInStartTime]
                                                           ,[PutInEndTime]
                                                           ,[OrderPrice]
                                                           ,[PayModelType]
                                                           ,[PutInModeType]
                                                           ,[PlatformProviderList]
                                                           ,[AdvertiserId]
                                                           ,[Command]
                                                           ,[AddTime]
                                                           ,[ShowFre]
                                                           ,[SelectAppType]                                                           
                                                           ,[ShowFreDay]
                                                           ,[ClkFre]
                                                           ,[ClkFreDay]
                                                           ,[IsDsp]
                                                           ,[MaxPrice]
                                                           ,[AvgPrice]
                                                           ,[Algo]
                                                            )
                                                     VALUES
                                                           (@OrderID
                                                           ,@PutInStartTime
                                                           ,@PutInEndTime
                                                           ,@OrderPrice
                                                           ,@PayModelType
                                                           ,@PutInModeType
                                                           ,@PlatformProviderList
                                                           ,@AdvertiserId
                                                           ,@Command
                                                           ,GETDATE()
                                                           ,@ShowFre
                                                           ,@SelectAppType                                                           
                                                           ,@ShowFreDay
                                                           ,@ClkFre
                                                           ,@ClkFreDay
                                                           ,@IsDsp
                                                           ,@MaxPrice
                                                           ,@AvgPrice
                                                           ,@Algo
                                                        )
                                                SELECT @@IDENTITY
                                                ";

                // Parameter order must match the positional assignments further down, which stop
                // at index 17 for Algo.
                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int),
                new SqlParameter("PutInStartTime", SqlDbType.DateTime),
                new SqlParameter("PutInEndTime", SqlDbType.DateTime),
                new SqlParameter("OrderPrice", SqlDbType.Decimal),
                new SqlParameter("PayModelType", SqlDbType.Int),
                new SqlParameter("PutInModeType", SqlDbType.Int),
                new SqlParameter("PlatformProviderList", SqlDbType.VarChar,1000),
                new SqlParameter("AdvertiserId", SqlDbType.Int),
                new SqlParameter("Command", SqlDbType.Int),
                 new SqlParameter("ShowFre", SqlDbType.Int),
                new SqlParameter("SelectAppType", SqlDbType.VarChar,50),                
                new SqlParameter("ShowFreDay", SqlDbType.Int),
                 new SqlParameter("ClkFre", SqlDbType.Int),
                new SqlParameter("ClkFreDay", SqlDbType.Int),
                new SqlParameter("IsDsp", SqlDbType.Int),
                new SqlParameter("MaxPrice", SqlDbType.Decimal),
                new SqlParameter("AvgPrice", SqlDbType.Decimal),
                new SqlParameter("Algo", SqlDbType.Int)
                };
                int nShowDays = 0, nClickDays = 0;
                bool bTomorrow = false;
                // bTomorrow is set when the start date already lies before today; in that case the
                // span below is measured from today rather than from the start, so only the
                // remaining days are counted.
                if (Convert.ToDateTime(objOrder.PutInStartTime).Date < DateTime.Now.Date)
                {
                    bTomorrow = true;
                }
                // An empty end time, or one equal to the short-date text of default(DateTime) in
                // the current culture, is treated as open-ended and replaced by a far-future end
                // date, which is also the value stored in PutInEndTime.
                string sEndTime = !string.IsNullOrEmpty(objOrder.PutInEndTime) && new DateTime().ToShortDateString() != objOrder.PutInEndTime ? objOrder.PutInEndTime : "9999-01-01";
                TimeSpan ts;
                if (bTomorrow)
                {                    
                    // Subtracting the day before the effective start makes the span count both
                    // ends. Example: start earlier than today and end three days after today gives
                    // end minus (today minus one day), a span of 4 days.
                    ts = (Convert.ToDateTime(sEndTime).Date - (DateTime.Now.AddDays(-1).Date));
                }
                else
                {
                    // Same inclusive rule measured from the order's own start. Example: start two
                    // days from now and end five days from now gives end minus (start minus one
                    // day) = 4, counting the second through the fifth day.
                    ts = (Convert.ToDateTime(sEndTime).Date - (Convert.ToDateTime(objOrder.PutInStartTime).AddDays(-1).Date));
                }
                // ShowFreDay is interpreted as a code only when ShowFre is positive: 1 stores the
                // whole span (ts.Days), 2 stores one day and 3 stores seven days. Any other code,
                // or ShowFre of 0 or less, leaves 0. Example: code 1 with the four-day span above
                // stores 4.
                if (objOrder.ShowFre > 0)
                {
                    switch (objOrder.ShowFreDay)
                    {
                        case 1:
                            // With an open-ended order the span runs to the far-future end date,
                            // so this day count can be very large.
                            nShowDays = ts.Days;
                            break;
                        case 2:                            
                            nShowDays = 1;
                            break;
                        case 3:
                            nShowDays = 7;
                            break;
                    }                    
                }
                // Click frequency uses the same mapping as show frequency: ClkFreDay 1 becomes
                // ts.Days, 2 becomes 1, 3 becomes 7, anything else 0, and only when ClkFre is
                // positive.
                if (objOrder.ClkFre > 0)
                {
                    switch (objOrder.ClkFreDay)
                    {
                        case 1:
                            nClickDays = ts.Days;
                            break;
                        case 2:
                            nClickDays = 1;
                            break;
                        case 3:
                            nClickDays = 7;
                            break;
                    }                   
                }
                parameters[0].Value = objOrder.OrderID;
                parameters[1].Value = objOrder.PutInStartTime;
                // sEndTime is bound instead of objOrder.PutInEndTime, so the substituted
                // open-ended date is what lands in the table; the caller's object keeps its
                // original text.
                parameters[2].Value = sEndTime;
                parameters[3].Value = objOrder.OrderPrice;
                parameters[4].Value = objOrder.PayModelType;
                parameters[5].Value = objOrder.PutInModeType;
                parameters[6].Value = objOrder.PlatformProviderList;
                parameters[7].Value = objOrder.AdvertiserId;
                // The stored command code comes from an EComm value, a different enum type from
                // the ECommand used by the provider and ad existence checks.
                parameters[8].Value = (int)eComm;
                parameters[9].Value = objOrder.ShowFre;
                // A null SelectAppType is sent as an empty string; the other fields are bound as
                // the caller supplied them.
                parameters[10].Value = string.IsNullOrEmpty(objOrder.SelectAppType) ? "" : objOrder.SelectAppType;
                parameters[11].Value = nShowDays;
                parameters[12].Value = objOrder.ClkFre;
                parameters[13].Value = nClickDays;
                parameters[14].Value = objOrder.IsDsp;
                parameters[15].Value = objOrder.MaxPrice;
                parameters[16].Value = objOrder.AvgPrice;
                parameters[17].Value = objOrder.Algo;
                try
                {
                    // @@IDENTITY comes back as a decimal; its text has no fractional part, so
                    // int.TryParse reads it. If the scalar is null or not an integer string,
                    // nResult stays 0 and callers stamp 0 as OrderIndex instead of getting an
                    // exception.
                    object o = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    if (o != null)
                    {
                        //取主键值
                        int.TryParse(o.ToString(), out nResult);
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("添加广告订单失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 删除广告订单
        /// <summary>
        /// 删除广告订单
        /// </summary>
        /// <param name="sOrderID">广告订单</param>
        /// <param name="OrderIndex">订单索引</param>
        /// <returns>影响行数</returns>
        public int DelOrder(string sOrderID, int OrderIndex)
        {
            // Removes one order version: its daily budgets and then the AdOrder row for that
            // version. Ads and schedules are not touched here; DelOrderInfo removes them
            // separately before calling this. Returns the batch's affected-row count.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {

                // On AdOrder the version key is the IndexID column itself, because OrderIndex on
                // the other tables is a copy of that identity.
                strSQL = @"
                delete from AdToBudgets where OrderID=@OrderID and OrderIndex=@OrderIndex
                DELETE FROM [AdOrder] WHERE [OrderID] = @OrderID and IndexID=@OrderIndex";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = sOrderID;
                parameters[1].Value = OrderIndex;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除广告订单失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        /// <summary>
        /// 删除广告订单
        /// </summary>
        /// <param name="sOrderID">广告订单</param>
        /// <returns>影响行数</returns>
        private int DelOrder(string sOrderID)
        {
            // Removes every version of an order at once, without backup: all its budgets, the
            // schedules of all its ads and all its AdOrder rows. The schedule delete finds ads
            // through the Ad table, so it must run before the Ad rows are deleted; the save
            // methods call this first and DelAdByOrderID after it.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {

                strSQL = @"
                delete from AdToBudgets where OrderID=@OrderID
                delete from AdSchedule where AdId in (select Id from Ad where OrderID=@OrderID)
                DELETE FROM [AdOrder] WHERE [OrderID] = @OrderID";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int)
                };

                parameters[0].Value = sOrderID;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除广告订单失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 获取广告订单列表 
        /// <summary>
        /// 获取广告订单列表    
        /// </summary>
        /// <param name="nTop">Top N</param>
        /// <returns>列表</returns>
        public List<DAdOrder> GetOrderList(int nTop,bool bDiffTime)
        {
            // Returns up to nTop orders, either all of them in IndexID order or, with bDiffTime,
            // only those starting soon, earliest start first. Each row becomes a DAdOrder whose
            // OrderIndex is the row's IndexID.
            List<DAdOrder> lstAdOrder = new List<DAdOrder>();
            DAdOrder objAdOrder = null;
            string strSQL;
            lock (m_sLocker)
            {
                // Both the TOP count and the tail of the query, a filter with ORDER BY or an ORDER
                // BY alone, are filled into the {0} and {1} slots by string.Format further down.
                strSQL = @"SELECT   TOP {0}
                                               [IndexID]
                                              ,[OrderID]
                                              ,[PutInStartTime]
                                              ,[PutInEndTime]
                                              ,[OrderPrice]
                                              ,[PayModelType]
                                              ,[PutInModeType]
                                              ,[PlatformProviderList]
                                              ,[AdvertiserId]
                                              ,[Command]
                                              ,[AddTime]
                                              ,[ShowFre]
                                              ,[SelectAppType]                                              
                                              ,[ShowFreDay]
                                              ,[ClkFre]
                                              ,[ClkFreDay]
                                              ,[IsDsp]
                                              ,[MaxPrice]
                                              ,[AvgPrice]
                                              ,[Algo]
                                          FROM 
                                               [AdOrder] {1}";
                string Diff = string.Empty;
                // With bDiffTime only orders whose start is at most PutInStartTimeDiff days after
                // the server's current date are returned; orders already started give zero or a
                // negative datediff and are included. Example with a setting of 2: an order
                // starting tomorrow (datediff 1) is included, one starting in three days (datediff
                // 3) is not. The setting is read on every call and must exist, or ToString on null
                // throws before the try.
                if (bDiffTime)
                {
                    string sPutInStartTimeDiff = System.Configuration.ConfigurationManager.AppSettings["PutInStartTimeDiff"].ToString();
                    Diff = " WHERE datediff(day,GETDATE(),PutInStartTime)<={0} order by PutInStartTime,IndexID asc";
                    // The setting text goes into the SQL as written, so it must be an integer
                    // literal for the statement to parse.
                    Diff = string.Format(Diff, sPutInStartTimeDiff);
                }
                else
                {
                    // Without bDiffTime every order is eligible, limited only by nTop.
                    Diff = " ORDER BY IndexID asc";
                }
                strSQL = string.Format(strSQL, nTop, Diff);
                try
                {
                    // No parameters are bound because both the count and the day limit were
                    // already written into the statement text.
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objAdOrder = new DAdOrder();
                            objAdOrder.OrderID = DataReadHelper.GetValue<string>("OrderID", reader);
                            objAdOrder.PutInStartTime = DataReadHelper.GetValue<string>("PutInStartTime", reader);
                            objAdOrder.PutInEndTime = DataReadHelper.GetValue<string>("PutInEndTime", reader);
                            objAdOrder.OrderPrice = DataReadHelper.GetValue<decimal>("OrderPrice", reader);
                            objAdOrder.PayModelType = DataReadHelper.GetValue<int>("PayModelType", reader);
                            objAdOrder.PutInModeType = DataReadHelper.GetValue<int>("PutInModeType", reader);
                            objAdOrder.PlatformProviderList = DataReadHelper.GetValue<string>("PlatformProviderList", reader);
                            objAdOrder.AdvertiserId = DataReadHelper.GetValue<int>("AdvertiserId", reader);
                            objAdOrder.Command = DataReadHelper.GetValue<int>("Command", reader);
                            objAdOrder.ShowFre = DataReadHelper.GetValue<int>("ShowFre", reader);
                            objAdOrder.SelectAppType = DataReadHelper.GetValue<string>("SelectAppType", reader);
                            // IndexID is exposed as OrderIndex, matching the value stored on the
                            // order's ads, schedules and budgets, so callers can pass it straight
                            // to GetAdList, GetAdScheduleList and GetAdToBudgetsList.
                            objAdOrder.OrderIndex = DataReadHelper.GetValue<int>("IndexID", reader);                        
                            objAdOrder.ShowFreDay = DataReadHelper.GetValue<int>("ShowFreDay", reader);
                            objAdOrder.ClkFre = DataReadHelper.GetValue<int>("ClkFre", reader);
                            objAdOrder.ClkFreDay = DataReadHelper.GetValue<int>("ClkFreDay", reader);
                            objAdOrder.IsDsp = DataReadHelper.GetValue<int>("IsDsp", reader);
                            objAdOrder.MaxPrice = DataReadHelper.GetValue<decimal>("MaxPrice", reader);
                            objAdOrder.AvgPrice = DataReadHelper.GetValue<decimal>("AvgPrice", reader);
                            objAdOrder.Algo = DataReadHelper.GetValue<int>("Algo", reader);
                            lstAdOrder.Add(objAdOrder);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取取广告订单列表， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAdOrder;
        }
        #endregion

        #region 查询广告订单是否已经存在
        /// <summary>
        /// 查询广告订单是否已经存在
        /// </summary>
        /// <param name="sOrderID">主键</param>
        /// <returns></returns>
        public bool ExistAdOrder(string sOrderID)
        {
            // True if any version of the order exists, regardless of its dates; top 1 limits the
            // scalar to a single row.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            object objValue;

            lock (m_sLocker)
            {
                strSQL = " SELECT top 1 1 FROM AdOrder WHERE OrderID=@OrderID";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int)
                };

                parameters[0].Value = sOrderID;

                try
                {
                    objValue = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    if (objValue != null && objValue.ToString() == "1")
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Exist AdOrder(广告订单)是否存在失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }

        /// <summary>
        /// True only when some version of the order starts on a later calendar day than today by
        /// the database server's clock. datediff(day, GETDATE(), PutInStartTime) counts day
        /// boundaries crossed, so a start later today gives 0 and false, while a start tomorrow
        /// gives 1 and true. The save methods use this to decide whether to wipe an order that has
        /// not begun yet before writing it again.
        /// </summary>
        public bool ExistAdOrderByDate(string sOrderID)
        {
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            object objValue;

            lock (m_sLocker)
            {
                strSQL = " SELECT top 1 1 FROM AdOrder WHERE OrderID=@OrderID and datediff(day,GETDATE(),PutInStartTime)>0";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int)
                };

                parameters[0].Value = sOrderID;

                try
                {
                    objValue = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    if (objValue != null && objValue.ToString() == "1")
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Exist AdOrder(广告订单)是否存在失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #endregion

        #region 广告--核心表 根据订单ID

        #region 获取广告
        /// <summary>
        /// 获取广告
        /// </summary>
        /// <param name="sOrderID"></param>
        public List<DAd> GetAdList(string sOrderID, int OrderIndex)
        {

            // Returns the ads of one order version in IndexID order. Tags come back as the
            // flattened tag text AddAd built, placed in TagStr rather than the structured Tags,
            // and Raidus as the stored value that AddAd already multiplied.
            List<DAd> lstAd = new List<DAd>();
            DAd objAd = null;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                // Filtering on OrderIndex as well as OrderID keeps ads of other versions of the
                // same order out of the list.
                strSQL = @"SELECT   
                                              [IndexID]
                                              ,[Id]
                                              ,[Tags]                                              
                                              ,[OrderID]
                                              ,[Price]
                                              ,[Json]
                                              ,[Xml]
                                              ,[CenterName]
                                              ,[Long]
                                              ,[Lat]
                                              ,[Raidus]
                                              ,[AddTime]
                                              ,[OrderIndex]
                                          FROM 
                                               [Ad] where OrderID=@OrderID and OrderIndex=@OrderIndex order by IndexID";

                try
                {
                    parameters = new SqlParameter[] {
                    new SqlParameter("OrderID", SqlDbType.Int),
                    new SqlParameter("OrderIndex", SqlDbType.BigInt)
                        
                        };

                    parameters[0].Value = sOrderID;
                    parameters[1].Value = OrderIndex;
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, parameters))
                    {
                        while (reader.Read())
                        {
                            objAd=new DAd();
                            objAd.Id = DataReadHelper.GetValue<int>("Id", reader);
                            objAd.TagStr = DataReadHelper.GetValue<string>("Tags", reader);
                            objAd.OrderID = DataReadHelper.GetValue<string>("OrderID", reader);
                            objAd.Price = DataReadHelper.GetValue<decimal>("Price", reader);
                            objAd.Json = DataReadHelper.GetValue<string>("Json", reader);
                            objAd.Xml = DataReadHelper.GetValue<string>("Xml", reader);
                            objAd.CenterName = DataReadHelper.GetValue<string>("CenterName", reader);
                            objAd.Long = DataReadHelper.GetValue<string>("Long", reader);
                            objAd.Lat = DataReadHelper.GetValue<string>("Lat", reader);
                            objAd.Raidus = DataReadHelper.GetValue<int>("Raidus", reader);
                            objAd.OrderIndex = DataReadHelper.GetValue<int>("OrderIndex", reader);
                            lstAd.Add(objAd);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取Ad(广告信息)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAd;
        }
        #endregion

        #region 删除广告
        /// <summary>
        /// 删除广告
        /// </summary>
        /// <param name="sOrderID">广告订单</param>
        /// <param name="OrderIndex">订单索引</param>
        /// <returns>影响行数</returns>
        public int DelAdByOrderID(string sOrderID, int OrderIndex)
        {
            // Deletes the ads of one order version without a backup of its own; DelOrderInfo runs
            // BakOrderInfo first, which copies them to Ad_bak. Schedules of these ads must be gone
            // already, since they are found through the Ad rows.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {

                strSQL = @" 
                DELETE FROM [Ad] WHERE [OrderID] = @OrderID and OrderIndex=@OrderIndex
                ";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = sOrderID;
                parameters[1].Value = OrderIndex;
                
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除Ad(广告信息)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        /// <summary>
        /// 删除广告
        /// </summary>
        /// <param name="sOrderID">广告订单</param>
        /// <returns>影响行数</returns>
        public int DelAdByOrderID(string sOrderID)
        {
            // Deletes every ad of the order across all versions. The save methods call it right
            // after DelOrder(string), which had to find the schedules through these same Ad rows
            // before they disappear.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {

                strSQL = @" 
                DELETE FROM [Ad] WHERE [OrderID] = @OrderID
                ";

                parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int)
                };

                parameters[0].Value = sOrderID;

                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除Ad(广告信息)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 添加广告 -- 核心服务表
        /// <summary>
        /// 添加Ad
        /// </summary>
        /// <param name="objAd">广告实体</param>
        /// <returns></returns>
        private int AddAd(DAd objAd)
        {
            // Flattens the structured Tags into one comma-separated Key:value string, normalizes
            // price, location fields and radius, replaces the ad's schedules for its OrderIndex
            // and finally inserts the Ad row. Returns the insert's affected-row count.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {                
                // The AddTime column comes from the server clock; the Id is supplied by the
                // caller, not generated.
                strSQL = @"INSERT INTO [Ad]
                                                       ([Id]
                                                       ,[Tags]                                                       
                                                       ,[OrderID]
                                                       ,[Price]
                                                       ,[Json]
                                                       ,[Xml]
                                                       ,[CenterName]
                                                       ,[Long]
                                                       ,[Lat]
                                                       ,[Raidus]
                                                       ,[AddTime]
                                                       ,[OrderIndex])
                                                 VALUES
                                                       (@Id
                                                       ,@Tags                                                       
                                                       ,@OrderID
                                                       ,@Price
                                                       ,@Json
                                                       ,@Xml
                                                       ,@CenterName
                                                       ,@Long
                                                       ,@Lat
                                                       ,@Raidus
                                                       ,GETDATE()
                                                       ,@OrderIndex)
                                                ";
                // Tags, Json and Xml are NVarChar parameters without a size, so SqlClient sizes
                // them from each value.
                parameters = new SqlParameter[] {
                new SqlParameter("Id", SqlDbType.Int),
                new SqlParameter("Tags", SqlDbType.NVarChar),
                new SqlParameter("OrderID", SqlDbType.NVarChar,50),
                new SqlParameter("Price", SqlDbType.Decimal),
                new SqlParameter("Json", SqlDbType.NVarChar),
                new SqlParameter("Xml", SqlDbType.NVarChar),
                new SqlParameter("CenterName", SqlDbType.NVarChar,50),
                new SqlParameter("Long", SqlDbType.NVarChar,50),
                new SqlParameter("Lat", SqlDbType.NVarChar,50),
                new SqlParameter("Raidus", SqlDbType.Int),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = objAd.Id;
                // Each token is appended with a leading comma, and the first comma is stripped
                // once at the end. A 0 in a list field stands for all values: the loop appends a
                // fixed range for that field and breaks, ignoring later entries while keeping
                // earlier ones, so AdType [3, 0] yields AdType:3 followed by AdType:1 through
                // AdType:4.
                string sTag = string.Empty;
                if (objAd.Tags != null)
                {
                    if (objAd.Tags.AdType != null)
                    {
                        // The element is typed int in the foreach, so each list item is converted
                        // to int as it is read.
                        foreach (int str in objAd.Tags.AdType)
                        {
                            if (str == 0)
                            {
                                // AdType 0 expands to 1 through 4 (k runs while below 5).
                                for (int k = 1; k < 5; k++)
                                {
                                    sTag += ",AdType:" + k;
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",AdType:" + str;
                            }
                        }
                    }
                    if (objAd.Tags.Area != null)
                    {
                        // Area entries are strings and have no 0 shortcut; each one is appended as
                        // given.
                        foreach (string str in objAd.Tags.Area)
                        {
                            sTag += ",Area:" + str;
                        }
                    }
                    if (objAd.Tags.MobileNetWorkType != null)
                    {
                        foreach (int str in objAd.Tags.MobileNetWorkType)
                        {
                            if (str == 0)
                            {
                                // MobileNetWorkType 0 expands to 1 through 4.
                                for (int k = 1; k < 5; k++)
                                {
                                    sTag += ",MobileNetWorkType:" + k;
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",MobileNetWorkType:" + str;
                            }
                        }
                    }
                    if (objAd.Tags.NewWorkType != null)
                    {
                        foreach (int str in objAd.Tags.NewWorkType)
                        {
                            if (str == 0)
                            {
                                // NewWorkType is the field whose expansion starts at 0: a 0 entry
                                // becomes NewWorkType:0 through NewWorkType:5, six tokens in all.
                                for (int k = 0; k < 6; k++)
                                {
                                    sTag += ",NewWorkType:" + k;
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",NewWorkType:" + str;
                            }
                        }
                    }
                    if (objAd.Tags.PutInPlatformType != null)
                    {
                        foreach (int str in objAd.Tags.PutInPlatformType)
                        {
                            if (str == 0)
                            {
                                // PutInPlatformType 0 expands to 1 through 3.
                                for (int k = 1; k < 4; k++)
                                {
                                    sTag += ",PutInPlatformType:" + k;
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",PutInPlatformType:" + str;
                            }
                        }
                    }
                    if (objAd.Tags.SexSectionType != null)
                    {
                        foreach (int str in objAd.Tags.SexSectionType)
                        {
                            if (str == 0)
                            {
                                // SexSectionType 0 expands to 1 through 7.
                                for (int k = 1; k < 8; k++)
                                {
                                    sTag += ",SexSectionType:" + k;
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",SexSectionType:" + str;
                            }
                        }
                    }
                    // AdSpaceType and ClickEffect are single values and are added only when
                    // nonzero, so 0 means no token for them.
                    if (objAd.Tags.AdSpaceType != 0)
                    {
                        sTag += ",AdSpaceType:" + objAd.Tags.AdSpaceType;
                    }
                    if (objAd.Tags.DeviceType != null)
                    {
                        foreach (int str in objAd.Tags.DeviceType)
                        {
                            if (str == 0)
                            {
                                // DeviceType 0 expands to 1 and 2.
                                for (int k = 1; k < 3; k++)
                                {
                                    sTag += ",DeviceType:" + k;
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",DeviceType:" + str;
                            }
                        }
                    }
                    if (objAd.Tags.Sex != null)
                    {
                        foreach (int str in objAd.Tags.Sex)
                        {
                            if (str == 0)
                            {
                                // Sex 0 expands to 2 and 3, not starting at 1 like most other
                                // fields.
                                for (int k = 2; k < 4; k++)
                                {
                                    sTag += ",Sex:" + k;
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",Sex:" + str;
                            }
                        }
                    }
                    if (objAd.Tags.ClickEffect != 0)
                    {
                        sTag += ",ClickEffect:" + objAd.Tags.ClickEffect;
                    }
                    if (objAd.Tags.AppType != null)
                    {
                        foreach (int str in objAd.Tags.AppType)
                        {
                            if (str == 0)
                            {
                                // AppType 0 expands to 1 through 12 only when no AppID list is
                                // given; when specific AppIDs are present, the 0 adds no AppType
                                // tokens and just ends the loop.
                                if (objAd.Tags.AppID == null || objAd.Tags.AppID.Count == 0)
                                {
                                    for (int k = 1; k < 13; k++)
                                    {
                                        sTag += ",AppType:" + k;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                sTag += ",AppType:" + str;
                            }
                        }
                    }
                    // Once Tags is present, AppID is always represented: each listed ID as
                    // AppID:n, or the single token AppID:all when the list is null or empty.
                    // Example: AdType [2], Sex [0], no AppID and nothing else set gives
                    // AdType:2,Sex:2,Sex:3,AppID:all.
                    if (objAd.Tags.AppID != null && objAd.Tags.AppID.Count>0)
                    {
                        foreach (int str in objAd.Tags.AppID)
                        {
                            sTag += ",AppID:" + str;
                        }
                    }
                    else
                    {
                        sTag += ",AppID:all";
                    }
                    // Size strings are appended as given when the list has entries; a null or
                    // empty list adds nothing.
                    if (objAd.Tags.Size != null && objAd.Tags.Size.Count > 0)
                    {
                        foreach (string str in objAd.Tags.Size)
                        {
                            sTag += ",Size:" + str;
                        }
                    }
                }
                // With Tags null, sTag stays empty and an empty string is stored; otherwise the
                // leading comma is removed.
                if (!string.IsNullOrEmpty(sTag))
                {
                    sTag = sTag.Substring(1);
                }
                parameters[1].Value = sTag;
                parameters[2].Value = objAd.OrderID;
                // Zero or negative prices are stored as 0.
                parameters[3].Value = objAd.Price <= 0 ? 0 : objAd.Price;
                parameters[4].Value = objAd.Json;
                parameters[5].Value = objAd.Xml;
                // Null location fields are stored as empty strings.
                parameters[6].Value = string.IsNullOrEmpty(objAd.CenterName) ? "" : objAd.CenterName;
                parameters[7].Value = string.IsNullOrEmpty(objAd.Long) ? "" : objAd.Long;
                parameters[8].Value = string.IsNullOrEmpty(objAd.Lat) ? "" : objAd.Lat;
                // A positive radius is multiplied by 1000 before storing, so 5 becomes 5000; zero
                // or negative becomes 0. GetAdList reads back the multiplied value.
                parameters[9].Value = objAd.Raidus > 0 ? objAd.Raidus * 1000 : 0;
                parameters[10].Value = objAd.OrderIndex;
                // Schedules are replaced only when the list is non-null: BakAdSchedule moves the
                // ad's current rows for this OrderIndex to backup and deletes them, then each
                // schedule is inserted with OrderIndex copied from the ad. A null list leaves
                // existing schedules alone, while an empty list clears them and adds none. All of
                // this happens before the Ad row itself is inserted.
                if (objAd.lstAdSchedule != null)
                {
                    BakAdSchedule(objAd.Id, objAd.OrderIndex);
                    foreach (DAdSchedule objAdSchedule in objAd.lstAdSchedule)
                    {
                        // OrderIndex is written onto the caller's schedule objects, so they carry
                        // the ad's index after the call.
                        objAdSchedule.OrderIndex = objAd.OrderIndex;
                        AddAdSchedule(objAdSchedule);
                    }
                }
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("添加Ad(广告信息)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 查询广告是否已经存在
        /// <summary>
        /// 查询广告是否已经存在
        /// </summary>
        /// <param name="nID">主键</param>
        /// <param name="eComm">指令</param>
        /// <returns></returns>
        public bool ExistAd(int nID, ECommand eComm)
        {
            // True when an Ad row has this Id and command code, read the same way as the other
            // existence checks.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            object objValue;
            lock (m_sLocker)
            {
                strSQL = " SELECT 1 FROM Ad WHERE Id=@Id and Command=@Command";

                parameters = new SqlParameter[] {
                new SqlParameter("Id", SqlDbType.Int),
                new SqlParameter("Command", SqlDbType.Int)
                };

                parameters[0].Value = nID;
                parameters[1].Value = (int)eComm;

                try
                {
                    objValue = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    if (objValue != null && objValue.ToString() == "1")
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Exist Ad(广告信息)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #endregion

        #region 备份

        #region 删除订单信息
        /// <summary>
        /// 删除订单信息
        /// </summary>
        /// <param name="sOrderID">广告订单</param>
        /// <param name="nCommand">指令</param>
        /// <param name="OrderIndex">订单索引</param>
        /// <returns></returns>
        public bool DelOrderInfo(string sOrderID, int nCommand, int OrderIndex)
        {
            // Backs up and removes one order version in a single TransactionScope. BakOrderInfo
            // copies budgets, the order row and its ads; DelAdScheduleByOrderID backs up and
            // deletes the schedules; then the ads go, then budgets and the order row. If any step
            // throws, Complete is never reached, the exception propagates and the uncompleted
            // scope is disposed, so the method returns true or throws, never false.
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {

                BakOrderInfo(sOrderID, OrderIndex);
                // Schedules are removed before the ads because they are located through the Ad
                // table; the reverse order would leave their rows unreachable by this query.
                DelAdScheduleByOrderID(sOrderID, OrderIndex);
                DelAdByOrderID(sOrderID, OrderIndex);
                DelOrder(sOrderID, OrderIndex);
                // Complete only marks the scope for commit; the commit happens when the using
                // block disposes the scope.
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region 备份订单信息
        /// <summary>
        /// 备份订单信息
        /// </summary>
        /// <param name="sOrderID"></param>
        public void BakOrderInfo(string sOrderID, int OrderIndex)
        {
            // Replaces the backup copy of one order version in three tables. For budgets, the
            // AdOrder row (keyed by IndexID) and ads, it deletes any earlier backup with the same
            // key and then copies the live rows with select *, so running it twice leaves one
            // copy, not two. Schedules are not part of this batch, and live rows stay in place.
            string sql;
            lock (m_sLocker)
            {
                sql = @"

delete from AdToBudgets_bak where OrderID=@OrderID and OrderIndex=@OrderIndex
insert into AdToBudgets_bak
select * from AdToBudgets where OrderID=@OrderID and OrderIndex=@OrderIndex

delete from AdOrder_bak where OrderID=@OrderID and IndexID=@OrderIndex
insert into AdOrder_bak
select * from AdOrder where OrderID=@OrderID and IndexID=@OrderIndex

delete from Ad_bak where OrderID=@OrderID and OrderIndex=@OrderIndex
insert into Ad_bak
select * from Ad where OrderID=@OrderID and OrderIndex=@OrderIndex

";

                // OrderID is declared Int while the value is a string, so the order ID text must
                // convert to an integer when the command runs.
                SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("OrderID", SqlDbType.Int),
                new SqlParameter("OrderIndex", SqlDbType.BigInt)
                };

                parameters[0].Value = sOrderID;
                parameters[1].Value = OrderIndex;
                try
                {
                    SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, sql, parameters);
                }
                catch (Exception ex)
                {
                    throw new Exception("备份广告信息失败， 原因：" + ex.Message);
                }
                finally
                {
                    sql = string.Empty;
                }
            }
        }
        #endregion

        #endregion

        #region 更新地域

        #region 获取地域根据ID

        /// <summary>
        /// 获取地域
        /// </summary>
        /// <param name="nId">地域ID</param>
        public IPArea GetIPAreaByID(int nId)
        {
            // Returns the IPArea with this Id, or null when no row matches. UpdateIP and DelIP use
            // it to capture the values before a change for the history row. StartIp and EndIp are
            // mapped as long, although the writes bind them as text.
            IPArea objIPArea = null;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @"select                                              
                                                [Id]
                                              ,[StartIp]
                                              ,[EndIp]
                                              ,[Province]
                                              ,[City]
                                              ,[Isp]
                                              ,[StartIp1]
                                              ,[EndIp1]
                                              ,[Remark]
                                           from 
                                                IPArea 
                                           where
                                                Id=@Id";

                try
                {
                    parameters = new SqlParameter[] {
                    new SqlParameter("Id", SqlDbType.Int)
                        
                        };

                    parameters[0].Value = nId;
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, parameters))
                    {
                        // Each row read overwrites objIPArea, so if several rows matched, the last
                        // one read would be returned.
                        while (reader.Read())
                        {
                            objIPArea = new IPArea();
                            objIPArea.Id = DataReadHelper.GetValue<int>("Id", reader);
                            objIPArea.StartIp = DataReadHelper.GetValue<long>("StartIp", reader);
                            objIPArea.EndIp = DataReadHelper.GetValue<long>("EndIp", reader);
                            objIPArea.Province = DataReadHelper.GetValue<string>("Province", reader);
                            objIPArea.City = DataReadHelper.GetValue<string>("City", reader);
                            objIPArea.Isp = DataReadHelper.GetValue<string>("Isp", reader);
                            objIPArea.StartIp1 = DataReadHelper.GetValue<string>("StartIp1", reader);
                            objIPArea.EndIp1 = DataReadHelper.GetValue<string>("EndIp1", reader);
                            objIPArea.Remark = DataReadHelper.GetValue<string>("Remark", reader);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("根据ID取IP失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return objIPArea;
        }

        #endregion

        #region 获取地域列表

        /// <summary>
        /// 获取地域列表
        /// </summary>       
        public List<IPArea> GetIPAreaAll()
        {
            // Returns every IP range ordered by City; an empty table gives an empty list.
            List<IPArea> lstIPArea = new List<IPArea>();
            IPArea objIPArea = null;
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = @"select                                              
                                                [Id]
                                              ,[StartIp]
                                              ,[EndIp]
                                              ,[Province]
                                              ,[City]
                                              ,[Isp]
                                              ,[StartIp1]
                                              ,[EndIp1]
                                              ,[Remark]
                                           from 
                                                IPArea order by City";

                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objIPArea = new IPArea();
                            objIPArea.Id = DataReadHelper.GetValue<int>("Id", reader);
                            objIPArea.StartIp = DataReadHelper.GetValue<long>("StartIp", reader);
                            objIPArea.EndIp = DataReadHelper.GetValue<long>("EndIp", reader);
                            objIPArea.Province = DataReadHelper.GetValue<string>("Province", reader);
                            objIPArea.City = DataReadHelper.GetValue<string>("City", reader);
                            objIPArea.Isp = DataReadHelper.GetValue<string>("Isp", reader);
                            objIPArea.StartIp1 = DataReadHelper.GetValue<string>("StartIp1", reader);
                            objIPArea.EndIp1 = DataReadHelper.GetValue<string>("EndIp1", reader);
                            objIPArea.Remark = DataReadHelper.GetValue<string>("Remark", reader);
                            lstIPArea.Add(objIPArea);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取IPArea表(IP库)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstIPArea;
        }

        #endregion

        #region 更新IP

        public int UpdateAreaIP(long lgStartIp, long lgEndIp, int nID)
        {
            // Rewrites only the start and end of one range. The long values are bound to
            // NVarChar(20) parameters and so are stored as their decimal text; the range queries
            // CAST them back to bigint for numeric comparison. Returns the affected-row count, 0
            // for an unknown Id.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @" UPDATE [IPArea]
                                               SET 
                                                   [StartIp] = @StartIp,
                                                   [EndIp] = @EndIp
                                             WHERE Id=@Id";

                parameters = new SqlParameter[] {
                new SqlParameter("StartIp", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp", SqlDbType.NVarChar, 20),
                new SqlParameter("Id", SqlDbType.Int)
                };

                parameters[0].Value = lgStartIp;
                parameters[1].Value = lgEndIp;
                parameters[2].Value = nID;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("更新IP失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        public int UpdateAreaIP(IPArea objIPArea)
        {
            // Overwrites every field of the range with this Id; only Isp and Remark get the
            // null-to-empty-string treatment. Returns the affected-row count, which UpdateIP uses
            // to decide whether to log history.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @" UPDATE [IPArea]
                                               SET 
                                                    [StartIp]=@StartIp
                                                   ,[EndIp]=@EndIp
                                                   ,[Province]=@Province
                                                   ,[City]=@City
                                                   ,[Isp]=@Isp
                                                   ,[StartIp1]=@StartIp1
                                                   ,[EndIp1]=@EndIp1
                                                   ,[Remark]=@Remark
                                             WHERE Id=@Id";

                parameters = new SqlParameter[] {
                new SqlParameter("StartIp", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp", SqlDbType.NVarChar, 20),
                new SqlParameter("Province", SqlDbType.NVarChar, 20),
                new SqlParameter("City", SqlDbType.NVarChar, 20),
                new SqlParameter("Isp", SqlDbType.NVarChar, 20),
                new SqlParameter("StartIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("Remark", SqlDbType.NVarChar, 50),
                new SqlParameter("Id", SqlDbType.Int)
                };

                parameters[0].Value = objIPArea.StartIp;
                parameters[1].Value = objIPArea.EndIp;
                parameters[2].Value = objIPArea.Province;
                parameters[3].Value = objIPArea.City;
                parameters[4].Value = string.IsNullOrEmpty(objIPArea.Isp) ? "" : objIPArea.Isp;
                parameters[5].Value = objIPArea.StartIp1;
                parameters[6].Value = objIPArea.EndIp1;
                parameters[7].Value = string.IsNullOrEmpty(objIPArea.Remark) ? "" : objIPArea.Remark;
                parameters[8].Value = objIPArea.Id;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("更新IP失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        #endregion    

        #region 新增地域

        public int AddAreaIP(IPArea objIPArea)
        {
            // Inserts a range and returns its new Id through SELECT @@IDENTITY and
            // SafeCast.SafeCastInt. Start and end go in as decimal text like the other IPArea
            // writes. AddIP logs history only when this result is positive.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;
            object o;
            lock (m_sLocker)
            {
                strSQL = @"INSERT INTO [IPArea]
                                                   (
                                                   [StartIp]
                                                   ,[EndIp]
                                                   ,[Province]
                                                   ,[City]
                                                   ,[Isp]
                                                   ,[StartIp1]
                                                   ,[EndIp1]
                                                   ,[Remark]
                                                   )
                                             VALUES
                                                   (
                                                   @StartIp
                                                   ,@EndIp
                                                   ,@Province
                                                   ,@City
                                                   ,@Isp
                                                   ,@StartIp1
                                                   ,@EndIp1
                                                   ,@Remark
                                                   )
                                        SELECT @@IDENTITY
                                  ";

                parameters = new SqlParameter[] {
                new SqlParameter("StartIp", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp", SqlDbType.NVarChar, 20),
                new SqlParameter("Province", SqlDbType.NVarChar, 20),
                new SqlParameter("City", SqlDbType.NVarChar, 20),
                new SqlParameter("Isp", SqlDbType.NVarChar, 20),
                new SqlParameter("StartIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("Remark", SqlDbType.NVarChar, 50)
                };

                // ToString turns the long into its decimal digits, the same text form the CAST(...
                // as bigint) lookups expect.
                parameters[0].Value = objIPArea.StartIp.ToString();
                parameters[1].Value = objIPArea.EndIp.ToString();
                parameters[2].Value = objIPArea.Province;
                parameters[3].Value = objIPArea.City;
                parameters[4].Value = string.IsNullOrEmpty(objIPArea.Isp) ? "" : objIPArea.Isp;
                parameters[5].Value = objIPArea.StartIp1;
                parameters[6].Value = objIPArea.EndIp1;
                parameters[7].Value = string.IsNullOrEmpty(objIPArea.Remark) ? "" : objIPArea.Remark;
                try
                {
                    o = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    nResult = SafeCast.SafeCastInt(o);                    

                }
                catch (Exception ex)
                {
                    throw new Exception("添加IP库失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        #endregion

        #region 根据IP查询出地域列表

        /// <summary>
        /// 根据IP查询出地域列表
        /// </summary>
        /// <param name="lgIp">IP</param>
        public List<IPArea> GetIPList(long lgIp, long ipID)
        {
            // Finds up to 10 ranges that contain the address, inclusive at both ends because of
            // BETWEEN, ordered by City. A positive ipID leaves that row out of the result.
            // Example: with a row 100–200, address 200 matches and address 201 does not.
            List<IPArea> lstIPArea = new List<IPArea>();
            IPArea objIPArea = null;
            string strSQL, sCondition;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                sCondition = "";
                if (ipID > 0)
                {
                    // ipID is a long concatenated into the SQL, so only digits and a sign can
                    // reach the text; 0 or a negative value adds no condition.
                    sCondition = " and [Id]<>" + ipID;
                }
                strSQL = @"select top 10   
                                               [Id]
                                              ,[StartIp]
                                              ,[EndIp]
                                              ,[Province]
                                              ,[City]
                                              ,[Isp]
                                              ,[StartIp1]
                                              ,[EndIp1]
                                              ,[Remark]
                                         from 
                                              IPArea 
                                        where 
                                              @IP between Cast(StartIp as bigint) and Cast(EndIp as bigint) " + sCondition + "\r\n order by City";

                // The parameter name carries the @ prefix here while most others in the class omit
                // it; SqlClient accepts both forms for the same placeholder.
                parameters = new SqlParameter[] {
                    new SqlParameter("@IP", SqlDbType.BigInt)
                        
                        };

                parameters[0].Value = lgIp;
                try
                {

                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, parameters))
                    {
                        while (reader.Read())
                        {
                            objIPArea = new IPArea();
                            objIPArea.Id = DataReadHelper.GetValue<int>("Id", reader);
                            objIPArea.StartIp = DataReadHelper.GetValue<long>("StartIp", reader);
                            objIPArea.EndIp = DataReadHelper.GetValue<long>("EndIp", reader);
                            objIPArea.Province = DataReadHelper.GetValue<string>("Province", reader);
                            objIPArea.City = DataReadHelper.GetValue<string>("City", reader);
                            objIPArea.Isp = DataReadHelper.GetValue<string>("Isp", reader);
                            objIPArea.StartIp1 = DataReadHelper.GetValue<string>("StartIp1", reader);
                            objIPArea.EndIp1 = DataReadHelper.GetValue<string>("EndIp1", reader);
                            objIPArea.Remark = DataReadHelper.GetValue<string>("Remark", reader);
                            lstIPArea.Add(objIPArea);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取IPArea表(GetIPList)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstIPArea;
        }
        #endregion

        #region 根据city查询出地域列表

        /// <summary>
        /// 根据city查询出地域列表
        /// </summary>
        /// <param name="sCity">城市</param>
        public List<IPArea> GetIPList(string sCity)
        {
            // Returns every range whose City equals sCity, ordered by City then StartIp; a city
            // with no ranges gives an empty list.
            List<IPArea> lstIPArea = new List<IPArea>();
            IPArea objIPArea = null;
            string strSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                strSQL = @"select 
                                               [Id]
                                              ,[StartIp]
                                              ,[EndIp]
                                              ,[Province]
                                              ,[City]
                                              ,[Isp]
                                              ,[StartIp1]
                                              ,[EndIp1]
                                              ,[Remark] 
                                         from 
                                              IPArea 
                                        where 
                                              City=@City order by City,StartIp";

                parameters = new SqlParameter[] {
                    new SqlParameter("@City", SqlDbType.VarChar)
                        
                        };

                parameters[0].Value = sCity;
                try
                {

                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, parameters))
                    {
                        while (reader.Read())
                        {
                            objIPArea = new IPArea();
                            objIPArea.Id = DataReadHelper.GetValue<int>("Id", reader);
                            objIPArea.StartIp = DataReadHelper.GetValue<long>("StartIp", reader);
                            objIPArea.EndIp = DataReadHelper.GetValue<long>("EndIp", reader);
                            objIPArea.Province = DataReadHelper.GetValue<string>("Province", reader);
                            objIPArea.City = DataReadHelper.GetValue<string>("City", reader);
                            objIPArea.Isp = DataReadHelper.GetValue<string>("Isp", reader);
                            objIPArea.StartIp1 = DataReadHelper.GetValue<string>("StartIp1", reader);
                            objIPArea.EndIp1 = DataReadHelper.GetValue<string>("EndIp1", reader);
                            objIPArea.Remark = DataReadHelper.GetValue<string>("Remark", reader);
                            lstIPArea.Add(objIPArea);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取IPArea表(byCity)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstIPArea;
        }
        #endregion

        #region 获取IP库里所有的城市名

        /// <summary>
        /// 获取IP库里所有的城市名
        /// </summary>
        public List<string> GetAllIPCityName()
        {
            // Returns each distinct City once, sorted; GROUP BY does the de-duplication and ORDER
            // BY the sorting.
            List<string> lstCity = new List<string>();
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = "select City from IPArea group by City order by City";
                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            lstCity.Add(DataReadHelper.GetValue<string>("City", reader));
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取IP库所有城市名称失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstCity;
        }
        #endregion

        #region 判断IP是否存在
        /// <summary>
        /// 判断IP是否存在
        /// </summary>
        /// <param name="lgStartIP">起始IP</param>
        /// <param name="lgEndIP">结束IP</param>
        /// <param name="ipID">排除的主键</param>
        /// <returns></returns>
        public bool ExistIP(long lgStartIP, long lgEndIP, long ipID)
        {
            // Counts the ranges that lie entirely inside [lgStartIP, lgEndIP], leaving out ipID
            // when positive, and returns true if there are any. Only containment counts, not
            // partial overlap. Example: with an existing row 100–200, checking 50–300 finds it and
            // returns true, while checking 150–160 does not.
            bool bResult = false;
            string strSQL, sCondition;
            SqlParameter[] parameters;
            object objValue;
            lock (m_sLocker)
            {
                sCondition = "";
                if (ipID > 0)
                {
                    sCondition = " and [Id]<>" + ipID;
                }
                strSQL = " select COUNT(0) from IPArea where CAST(StartIp as bigint) >=@StartIP and CAST(EndIp as bigint) <=@EndIP " + sCondition;

                parameters = new SqlParameter[] {
                new SqlParameter("StartIP", SqlDbType.BigInt),
                new SqlParameter("EndIP", SqlDbType.BigInt)                
                };

                parameters[0].Value = lgStartIP;
                parameters[1].Value = lgEndIP;

                try
                {
                    objValue = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    // COUNT returns one row even when nothing matches, so the answer rests on the
                    // number, with 0 meaning no contained range.
                    if (objValue != null && Convert.ToInt32(objValue.ToString()) > 0)
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("判断IP是否存在 失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #region 删除地域
        /// <summary>
        /// 删除地域
        /// </summary>
        /// <param name="nID">地域主键</param>
        /// <returns>删除是否成功</returns>
        public bool DelIPArea(int nID)
        {
            // Deletes one range by Id and returns true only when a row was removed, which DelIP
            // uses to decide whether to write a history row.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            int k;
            lock (m_sLocker)
            {
                strSQL = " delete from IPArea WHERE Id=@Id";

                parameters = new SqlParameter[] {
                new SqlParameter("Id", SqlDbType.Int)
                };

                parameters[0].Value = nID;
                try
                {
                    k = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                    if (k > 0)
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("删除IP失败， 原因：" + ex.Message);                 
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #region 添加新IP数据
        /// <summary>
        /// 添加新IP数据
        /// </summary>
        /// <param name="objIPArea">IP实体</param>
        /// <returns></returns>
        public bool AddNewIP(IPArea objIPArea)
        {
            // Inserts into IPArea_New, a table with the same columns as IPArea; unlike AddAreaIP
            // it reports only whether a row was written, not the new Id.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            int k;
            lock (m_sLocker)
            {
                strSQL = @"INSERT INTO [IPArea_New]
                                                   (
                                                   [StartIp]
                                                   ,[EndIp]
                                                   ,[Province]
                                                   ,[City]
                                                   ,[Isp]
                                                   ,[StartIp1]
                                                   ,[EndIp1]
                                                   ,[Remark]
                                                   )
                                             VALUES
                                                   (
                                                   @StartIp
                                                   ,@EndIp
                                                   ,@Province
                                                   ,@City
                                                   ,@Isp
                                                   ,@StartIp1
                                                   ,@EndIp1
                                                   ,@Remark
                                                   )";

                parameters = new SqlParameter[] {
                new SqlParameter("StartIp", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp", SqlDbType.NVarChar, 20),
                new SqlParameter("Province", SqlDbType.NVarChar, 20),
                new SqlParameter("City", SqlDbType.NVarChar, 20),
                new SqlParameter("Isp", SqlDbType.NVarChar, 20),
                new SqlParameter("StartIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("Remark", SqlDbType.NVarChar, 50)                
                };

                parameters[0].Value = objIPArea.StartIp.ToString();
                parameters[1].Value = objIPArea.EndIp.ToString();
                parameters[2].Value = objIPArea.Province;
                parameters[3].Value = objIPArea.City;
                parameters[4].Value = string.IsNullOrEmpty(objIPArea.Isp) ? "" : objIPArea.Isp;
                parameters[5].Value = objIPArea.StartIp1;
                parameters[6].Value = objIPArea.EndIp1;
                parameters[7].Value = string.IsNullOrEmpty(objIPArea.Remark) ? "" : objIPArea.Remark;
                try
                {
                    k = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                    if (k > 0)
                    {
                        bResult = true;
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("添加NewIP库失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #region 根据备注获取地域列表

        /// <summary>
        /// 根据备注获取地域列表
        /// </summary>       
        public List<IPArea> GetIPByRemark()
        {
            // Returns ranges whose Remark is exactly the empty string; a NULL Remark does not
            // satisfy = '' in SQL, so those rows are left out.
            List<IPArea> lstIPArea = new List<IPArea>();
            IPArea objIPArea = null;
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = @"select 
                                               [Id]
                                              ,[StartIp]
                                              ,[EndIp]
                                              ,[Province]
                                              ,[City]
                                              ,[Isp]
                                              ,[StartIp1]
                                              ,[EndIp1]
                                              ,[Remark] 
                                         from 
                                              IPArea 
                                        where 
                                              Remark='' ";

                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objIPArea = new IPArea();
                            objIPArea.Id = DataReadHelper.GetValue<int>("Id", reader);
                            objIPArea.StartIp = DataReadHelper.GetValue<long>("StartIp", reader);
                            objIPArea.EndIp = DataReadHelper.GetValue<long>("EndIp", reader);
                            objIPArea.Province = DataReadHelper.GetValue<string>("Province", reader);
                            objIPArea.City = DataReadHelper.GetValue<string>("City", reader);
                            objIPArea.Isp = DataReadHelper.GetValue<string>("Isp", reader);
                            objIPArea.StartIp1 = DataReadHelper.GetValue<string>("StartIp1", reader);
                            objIPArea.EndIp1 = DataReadHelper.GetValue<string>("EndIp1", reader);
                            objIPArea.Remark = DataReadHelper.GetValue<string>("Remark", reader);
                            lstIPArea.Add(objIPArea);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取IPArea表(Remark)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstIPArea;
        }

        #endregion

        #region 获取省市

        /// <summary>
        /// 获取省市
        /// </summary>       
        public List<string> GetProvince()
        {
            // Returns each Province once, in no guaranteed order because the query has no ORDER
            // BY.
            List<string> lstResult = new List<string>();
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = "select distinct Province from IPArea";

                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            lstResult.Add(DataReadHelper.GetValue<string>("Province", reader));
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取所以省失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstResult;
        }

        #endregion

        #region 获取市

        /// <summary>
        /// 获取市
        /// </summary>       
        public List<string> GetCity()
        {
            // Same as GetProvince but for City; unlike GetAllIPCityName the result is not sorted.
            List<string> lstResult = new List<string>();
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = "select distinct City from IPArea";

                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            lstResult.Add(DataReadHelper.GetValue<string>("City", reader));
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取所以市失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstResult;
        }

        #endregion

        #region 添加CZ 库

        /// <summary>
        /// 添加CZIP库
        /// </summary>
        /// <param name="objIPArea">CZIP实体</param>
        /// <returns></returns>
        public bool AddCZIP(IPArea objIPArea)
        {
            // Inserts a range into the CZIP table with the same field handling as AddAreaIP
            // (numbers as text, null Isp and Remark as empty strings) and returns true if a row
            // was written.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            int k;
            lock (m_sLocker)
            {
                strSQL = @"INSERT INTO [CZIP]
                                                   (
                                                   [StartIp]
                                                   ,[EndIp]
                                                   ,[Province]
                                                   ,[City]
                                                   ,[Isp]
                                                   ,[StartIp1]
                                                   ,[EndIp1]
                                                   ,[Remark]
                                                   )
                                             VALUES
                                                   (
                                                   @StartIp
                                                   ,@EndIp
                                                   ,@Province
                                                   ,@City
                                                   ,@Isp
                                                   ,@StartIp1
                                                   ,@EndIp1
                                                   ,@Remark
                                                   )";

                parameters = new SqlParameter[] {
                new SqlParameter("StartIp", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp", SqlDbType.NVarChar, 20),
                new SqlParameter("Province", SqlDbType.NVarChar, 20),
                new SqlParameter("City", SqlDbType.NVarChar, 20),
                new SqlParameter("Isp", SqlDbType.NVarChar, 20),
                new SqlParameter("StartIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("Remark", SqlDbType.NVarChar, 50)                
                };

                parameters[0].Value = objIPArea.StartIp.ToString();
                parameters[1].Value = objIPArea.EndIp.ToString();
                parameters[2].Value = objIPArea.Province;
                parameters[3].Value = objIPArea.City;
                parameters[4].Value = string.IsNullOrEmpty(objIPArea.Isp) ? "" : objIPArea.Isp;
                parameters[5].Value = objIPArea.StartIp1;
                parameters[6].Value = objIPArea.EndIp1;
                parameters[7].Value = string.IsNullOrEmpty(objIPArea.Remark) ? "" : objIPArea.Remark;
                try
                {
                    k = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                    if (k > 0)
                    {
                        bResult = true;
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("添加CZIP库失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }

        public bool AddCZIP_Other(IPArea objIPArea)
        {
            // Same insert but into IPArea_Other, the table that OTher_List and OTher_Update work
            // on; its error message is the same as AddCZIP's, so the message alone does not tell
            // the two apart.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            int k;
            lock (m_sLocker)
            {
                strSQL = @"INSERT INTO [IPArea_Other]
                                                   (
                                                   [StartIp]
                                                   ,[EndIp]
                                                   ,[Province]
                                                   ,[City]
                                                   ,[Isp]
                                                   ,[StartIp1]
                                                   ,[EndIp1]
                                                   ,[Remark]
                                                   )
                                             VALUES
                                                   (
                                                   @StartIp
                                                   ,@EndIp
                                                   ,@Province
                                                   ,@City
                                                   ,@Isp
                                                   ,@StartIp1
                                                   ,@EndIp1
                                                   ,@Remark
                                                   )";

                parameters = new SqlParameter[] {
                new SqlParameter("StartIp", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp", SqlDbType.NVarChar, 20),
                new SqlParameter("Province", SqlDbType.NVarChar, 20),
                new SqlParameter("City", SqlDbType.NVarChar, 20),
                new SqlParameter("Isp", SqlDbType.NVarChar, 20),
                new SqlParameter("StartIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("Remark", SqlDbType.NVarChar, 50)                
                };

                parameters[0].Value = objIPArea.StartIp.ToString();
                parameters[1].Value = objIPArea.EndIp.ToString();
                parameters[2].Value = objIPArea.Province;
                parameters[3].Value = objIPArea.City;
                parameters[4].Value = string.IsNullOrEmpty(objIPArea.Isp) ? "" : objIPArea.Isp;
                parameters[5].Value = objIPArea.StartIp1;
                parameters[6].Value = objIPArea.EndIp1;
                parameters[7].Value = string.IsNullOrEmpty(objIPArea.Remark) ? "" : objIPArea.Remark;
                try
                {
                    k = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                    if (k > 0)
                    {
                        bResult = true;
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("添加CZIP库失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }

        #endregion

        #region 取CZ 库

        /// <summary>
        /// 获取IPArea_Other地域列表
        /// </summary>       
        public List<IPArea> OTher_List()
        {
            // Returns every IPArea_Other row, in no set order, mapped the same way as IPArea rows.
            List<IPArea> lstIPArea = new List<IPArea>();
            IPArea objIPArea = null;
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = @"select 
                                               [Id]
                                              ,[StartIp]
                                              ,[EndIp]
                                              ,[Province]
                                              ,[City]
                                              ,[Isp]
                                              ,[StartIp1]
                                              ,[EndIp1]
                                              ,[Remark] 
                                         from 
                                              IPArea_Other                                          
                                        ";

                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objIPArea = new IPArea();
                            objIPArea.Id = DataReadHelper.GetValue<int>("Id", reader);
                            objIPArea.StartIp = DataReadHelper.GetValue<long>("StartIp", reader);
                            objIPArea.EndIp = DataReadHelper.GetValue<long>("EndIp", reader);
                            objIPArea.Province = DataReadHelper.GetValue<string>("Province", reader);
                            objIPArea.City = DataReadHelper.GetValue<string>("City", reader);
                            objIPArea.Isp = DataReadHelper.GetValue<string>("Isp", reader);
                            objIPArea.StartIp1 = DataReadHelper.GetValue<string>("StartIp1", reader);
                            objIPArea.EndIp1 = DataReadHelper.GetValue<string>("EndIp1", reader);
                            objIPArea.Remark = DataReadHelper.GetValue<string>("Remark", reader);
                            lstIPArea.Add(objIPArea);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取IPArea表(Remark)失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstIPArea;
        }

        #endregion

        #region 更新CZIP IP

        public int OTher_Update(IPArea objIPArea)
        {
            // Full-row update of an IPArea_Other entry by Id, with the same null handling as
            // UpdateAreaIP(IPArea); returns the affected-row count.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @" UPDATE [IPArea_Other]
                                               SET 
                                                    [StartIp]=@StartIp
                                                   ,[EndIp]=@EndIp
                                                   ,[Province]=@Province
                                                   ,[City]=@City
                                                   ,[Isp]=@Isp
                                                   ,[StartIp1]=@StartIp1
                                                   ,[EndIp1]=@EndIp1
                                                   ,[Remark]=@Remark
                                             WHERE Id=@Id";

                parameters = new SqlParameter[] {
                new SqlParameter("StartIp", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp", SqlDbType.NVarChar, 20),
                new SqlParameter("Province", SqlDbType.NVarChar, 20),
                new SqlParameter("City", SqlDbType.NVarChar, 20),
                new SqlParameter("Isp", SqlDbType.NVarChar, 20),
                new SqlParameter("StartIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("EndIp1", SqlDbType.NVarChar, 20),
                new SqlParameter("Remark", SqlDbType.NVarChar, 50),
                new SqlParameter("Id", SqlDbType.Int)
                };

                parameters[0].Value = objIPArea.StartIp;
                parameters[1].Value = objIPArea.EndIp;
                parameters[2].Value = objIPArea.Province;
                parameters[3].Value = objIPArea.City;
                parameters[4].Value = string.IsNullOrEmpty(objIPArea.Isp) ? "" : objIPArea.Isp;
                parameters[5].Value = objIPArea.StartIp1;
                parameters[6].Value = objIPArea.EndIp1;
                parameters[7].Value = string.IsNullOrEmpty(objIPArea.Remark) ? "" : objIPArea.Remark;
                parameters[8].Value = objIPArea.Id;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("更新IP失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        #endregion

        #region 增加未知的IP信息
        /// <summary>
        /// 增加未知的IP信息
        /// </summary>
        /// <param name="sIP"></param>
        public void AddUnknownIp(string sIP)
        {
            // Records an IP string in UnknownIp only when no row for it exists yet: the batch
            // counts rows for the IP and inserts only when the count is 0. Within this class the
            // check and insert are also serialized by the lock.
            string sSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                sSQL = @"if((select COUNT(0) from UnknownIp where IP=@IP)=0)
                                        insert into UnknownIp(IP) values(@IP)";

                parameters = new SqlParameter[] {
                new SqlParameter("IP", SqlDbType.NVarChar, 20)                
                };

                parameters[0].Value = sIP;
                try
                {
                    SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, sSQL, parameters);
                }
                catch (Exception ex)
                {
                    throw new Exception("添加添加未知IP失败， 原因：" + ex.Message);
                }
                finally
                {
                    sSQL = string.Empty;
                }
            }
        }
        #endregion

        #endregion

        #region SDK版本信息

        #region 删除SDK版本信息

        public int DelSdkVersion(SdkVersionInfo objVersion, ESource eSource,bool IsBak)
        {
            // Deletes SdkVersionManage rows matching all five of provider, client, version number,
            // IsEnabled and source. With IsBak it first replaces their backup in
            // SdkVersionManage_bak, in the same clear, copy, delete order as
            // DelAdPlatformProvider.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = "";
                if (IsBak)
                {
                    strSQL = @"
                    delete from SdkVersionManage_bak where [ADPlatformProviderID] = @ADPlatformProviderID and Client =@Client and SDKVersionNumber=@SDKVersionNumber and IsEnabled=@IsEnabled and Source=@Source 
                    insert into SdkVersionManage_bak
                    select * from SdkVersionManage where [ADPlatformProviderID] = @ADPlatformProviderID and Client =@Client and SDKVersionNumber=@SDKVersionNumber and IsEnabled=@IsEnabled and Source=@Source 
                    ";
                }
                strSQL += " DELETE FROM [SdkVersionManage] WHERE [ADPlatformProviderID] = @ADPlatformProviderID and Client =@Client and SDKVersionNumber=@SDKVersionNumber and IsEnabled=@IsEnabled and Source=@Source";

                parameters = new SqlParameter[] {
                new SqlParameter("ADPlatformProviderID", SqlDbType.Int),
                new SqlParameter("Client", SqlDbType.Int),
                new SqlParameter("SDKVersionNumber", SqlDbType.NVarChar,50),
                new SqlParameter("IsEnabled", SqlDbType.Int),
                new SqlParameter("Source", SqlDbType.Bit)
                };

                parameters[0].Value = objVersion.ADPlatformProviderID;
                parameters[1].Value = objVersion.Client;
                parameters[2].Value = objVersion.SDKVersionNumber;
                parameters[3].Value = objVersion.IsEnabled;
                // Source is a Bit column bound from the enum's int value; GetSdkVersionInfoList
                // turns it back into 1 or 0.
                parameters[4].Value = (int)eSource;

                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除SDK版本失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }
        #endregion

        #region 查询SDK版本信息是否已经存在

        public bool ExistSdkVersion(SdkVersionInfo objVersion, ESource eSource)
        {
            // Uses the same five-field key as DelSdkVersion, so the two agree on what counts as
            // the same version entry.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            object objValue;

            lock (m_sLocker)
            {
                strSQL = " SELECT 1 FROM SdkVersionManage WHERE [ADPlatformProviderID] = @ADPlatformProviderID and Client =@Client and SDKVersionNumber=@SDKVersionNumber and IsEnabled=@IsEnabled and Source=@Source";

                parameters = new SqlParameter[] {
                new SqlParameter("ADPlatformProviderID", SqlDbType.Int),
                new SqlParameter("Client", SqlDbType.Int),
                new SqlParameter("SDKVersionNumber", SqlDbType.NVarChar,50),
                new SqlParameter("IsEnabled", SqlDbType.Int),
                new SqlParameter("Source", SqlDbType.Bit)
                };

                parameters[0].Value = objVersion.ADPlatformProviderID;
                parameters[1].Value = objVersion.Client;
                parameters[2].Value = objVersion.SDKVersionNumber;
                parameters[3].Value = objVersion.IsEnabled;
                parameters[4].Value = (int)eSource;
                try
                {
                    objValue = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    if (objValue != null && objValue.ToString() == "1")
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Exist SDK版本失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #region 添加SDK版本信息

        public bool AddSdkVersion(SdkVersionInfo objVersion, ESource eSource)
        {
            // Replace-style insert: an existing row with the same five-field key is deleted
            // without backup, then a new row is inserted. InteractiveMode is not part of that key,
            // so saving a new mode for the same key replaces the old row instead of adding a
            // second one. The nested calls take the reentrant lock again.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            int nResult;

            lock (m_sLocker)
            {

                if (ExistSdkVersion(objVersion, eSource))
                {

                    DelSdkVersion(objVersion, eSource, false);
                }
                strSQL = @"INSERT INTO [SdkVersionManage]
                                                   (
                                                    [ADPlatformProviderID]
                                                   ,[Client]
                                                   ,[SDKVersionNumber]
                                                   ,[InteractiveMode]
                                                   ,[IsEnabled]
                                                   ,[Source]                                         
                                                   )
                                             VALUES
                                                   (
                                                   @ADPlatformProviderID
                                                   ,@Client
                                                   ,@SDKVersionNumber
                                                   ,@InteractiveMode
                                                   ,@IsEnabled
                                                   ,@Source                                                   
                                                   )";

                parameters = new SqlParameter[] {
                    new SqlParameter("ADPlatformProviderID", SqlDbType.Int),
                    new SqlParameter("Client", SqlDbType.Int),
                    new SqlParameter("SDKVersionNumber", SqlDbType.NVarChar,50),
                    new SqlParameter("InteractiveMode", SqlDbType.VarChar,20),
                    new SqlParameter("IsEnabled", SqlDbType.Int),
                    new SqlParameter("Source", SqlDbType.Bit)                   
                };

                parameters[0].Value = objVersion.ADPlatformProviderID;
                parameters[1].Value = objVersion.Client;
                parameters[2].Value = objVersion.SDKVersionNumber;
                parameters[3].Value = objVersion.InteractiveMode;
                parameters[4].Value = objVersion.IsEnabled;
                parameters[5].Value = (int)eSource;
               
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                    if (nResult > 0)
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("添加SDK版本信息失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion

        #region 查询SDK版本信息

        /// <summary>
        /// 查询SDK版本信息
        /// </summary>
        /// <returns>SDK版本信息列表</returns>
        public List<DSdkVersionInfo> GetSdkVersionInfoList(int nTop)
        {
            // Returns up to nTop version rows in IndexID order, with the Bit Source column mapped
            // to 1 for true and 0 for false.
            List<DSdkVersionInfo> LstSdkVersionInfoList = new List<DSdkVersionInfo>();
            DSdkVersionInfo objSdkVersionInfoList = null;
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = @"SELECT   TOP {0} 
	                                           [IndexID]
                                              ,[ADPlatformProviderID]
                                              ,[Client]
                                              ,[SDKVersionNumber]
                                              ,[InteractiveMode]
                                              ,[IsEnabled]
                                              ,[Source]
                                          FROM 
                                              [SdkVersionManage] ORDER BY IndexID asc";
                strSQL = string.Format(strSQL, nTop);
                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objSdkVersionInfoList = new DSdkVersionInfo();
                            objSdkVersionInfoList.ADPlatformProviderID = DataReadHelper.GetValue<int>("ADPlatformProviderID", reader);
                            objSdkVersionInfoList.Client = DataReadHelper.GetValue<int>("Client", reader);
                            objSdkVersionInfoList.SDKVersionNumber = DataReadHelper.GetValue<string>("SDKVersionNumber", reader);
                            objSdkVersionInfoList.InteractiveMode = DataReadHelper.GetValue<string>("InteractiveMode", reader);
                            objSdkVersionInfoList.IsEnabled = DataReadHelper.GetValue<int>("IsEnabled", reader);
                            objSdkVersionInfoList.Source = DataReadHelper.GetValue<bool>("Source", reader) ? 1 : 0;
                            LstSdkVersionInfoList.Add(objSdkVersionInfoList);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("查询SDK版本信息失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return LstSdkVersionInfoList;
        }
        #endregion

        #endregion

        #region 广告平台商价格表

        #region 获取可以发送到缓存的价格 更新平台商价格 广告平台商价格表

        public List<DAdPlatformPrice> GetAdPlatformPriceList()
		{
			// Returns price rows with a nonzero PayMode whose PriceDate is today or later, ordered
			// by ID. PriceDate comes back as yyyy-mm-dd text because of CONVERT style 120, and is
			// kept as a string on the model.
			List<DAdPlatformPrice> lstAdPlatformPrice = new List<DAdPlatformPrice>();
			DAdPlatformPrice objAdPlatformPrice = null;
			string strSQL;
			lock (m_sLocker)
			{
				strSQL = @"SELECT  [ID]
                                              ,[ADPlatformProviderID]
                                              ,[Client]
                                              ,[DeviceType]
                                              ,[AdSpaceType]
                                              ,[PayMode]
                                              ,[AdPlatformPrice]
                                              ,Convert(varchar(10),[PriceDate],120)PriceDate
                                          FROM 
                                              [AdPlatformPrice] 
                                          where 
                                              PayMode<>0 and PriceDate>='{0}' order by ID";
				// Today's date is written into the SQL as a literal using DateTime's
				// current-culture ToString, including a midnight time part, so the server must be
				// able to read that text as a date for the comparison to work.
				strSQL = string.Format(strSQL, DateTime.Now.Date);
				try
				{
					using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
					{
						while (reader.Read())
						{
							objAdPlatformPrice = new DAdPlatformPrice();
							objAdPlatformPrice.ID = DataReadHelper.GetValue<int>("ID", reader);
							objAdPlatformPrice.ADPlatformProviderID = DataReadHelper.GetValue<int>("ADPlatformProviderID", reader);
							objAdPlatformPrice.Client = DataReadHelper.GetValue<int>("Client", reader);
							objAdPlatformPrice.DeviceType = DataReadHelper.GetValue<int>("DeviceType", reader);
							objAdPlatformPrice.AdSpaceType = DataReadHelper.GetValue<int>("AdSpaceType", reader);
							objAdPlatformPrice.PayMode = DataReadHelper.GetValue<int>("PayMode", reader);
							objAdPlatformPrice.AdPlatformPrice = DataReadHelper.GetValue<decimal>("AdPlatformPrice", reader);
							objAdPlatformPrice.PriceDate = DataReadHelper.GetValue<string>("PriceDate", reader);
							lstAdPlatformPrice.Add(objAdPlatformPrice);
						}
					}
				}
				catch (Exception ex)
				{
					throw new Exception("取平台商价格失败， 原因：" + ex.Message);
				}
				finally
				{
                    strSQL = string.Empty;
				}
			}
			return lstAdPlatformPrice;
		}
        #endregion

        #endregion

        #region 地域编辑记录

        /// <summary>
        /// 添加编辑记录
        /// </summary>
        /// <param name="objHistory">IP编辑记录实体</param>
        /// <returns>添加是否成功</returns>
        public bool AddIpHistory(DIpEditHistory objHistory)
        {
            // Writes one audit row pairing the old values (plain names) with the new ones (N_
            // names); every null or empty string is stored as an empty string and ModifyDate is
            // set by the server. State records the kind of edit: AddIP uses 1, UpdateIP 2 and
            // DelIP 3. Returns true when a row was inserted.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            int nResult;

            lock (m_sLocker)
            {
               strSQL = @"INSERT INTO [IpEditHistory]
                                                               (
                                                                [IPAreaId]
                                                               ,[StartIp]
                                                               ,[EndIp]
                                                               ,[Province]
                                                               ,[City]                                                         
                                                               ,[StartIp1]
                                                               ,[EndIp1]
                                                               ,[Remark]
                                                               ,[N_StartIp]
                                                               ,[N_EndIp]
                                                               ,[N_Province]
                                                               ,[N_City]
                                                               ,[N_StartIp1]
                                                               ,[N_EndIp1]
                                                               ,[N_Remark]
                                                               ,[N_User]
                                                               ,[ModifyDate]
                                                               ,[State]
                                                               )
                                                         VALUES
                                                               (
                                                               @IPAreaId
                                                               ,@StartIp
                                                               ,@EndIp
                                                               ,@Province
                                                               ,@City
                                                               ,@StartIp1
                                                               ,@EndIp1
                                                               ,@Remark
                                                               ,@N_StartIp
                                                               ,@N_EndIp
                                                               ,@N_Province
                                                               ,@N_City
                                                               ,@N_StartIp1
                                                               ,@N_EndIp1
                                                               ,@N_Remark
                                                               ,@N_User
                                                               ,GETDATE()
                                                               ,@State
                                                               )";

                parameters = new SqlParameter[] {
                    new SqlParameter("IPAreaId", SqlDbType.Int),
                    new SqlParameter("StartIp", SqlDbType.NVarChar,20),
                    new SqlParameter("EndIp", SqlDbType.NVarChar,20),
                    new SqlParameter("Province", SqlDbType.NVarChar,20),
                    new SqlParameter("City", SqlDbType.NVarChar,20),                    
                    new SqlParameter("StartIp1", SqlDbType.NVarChar,20),
                    new SqlParameter("EndIp1", SqlDbType.NVarChar,20),
                    new SqlParameter("Remark", SqlDbType.NVarChar,50),                   
                    new SqlParameter("N_StartIp", SqlDbType.NVarChar,20),
                    new SqlParameter("N_EndIp", SqlDbType.NVarChar,20),
                    new SqlParameter("N_Province", SqlDbType.NVarChar,20),
                    new SqlParameter("N_City", SqlDbType.NVarChar,20), 
                    new SqlParameter("N_StartIp1", SqlDbType.NVarChar,20),
                    new SqlParameter("N_EndIp1", SqlDbType.NVarChar,20),
                    new SqlParameter("N_Remark", SqlDbType.NVarChar,50), 
                    new SqlParameter("N_User", SqlDbType.NVarChar,50),
                    new SqlParameter("State", SqlDbType.Int)
                };

                parameters[0].Value = objHistory.IPAreaId;
                parameters[1].Value = string.IsNullOrEmpty(objHistory.StartIp) ? "" : objHistory.StartIp;
                parameters[2].Value = string.IsNullOrEmpty(objHistory.EndIp) ? "" : objHistory.EndIp;
                parameters[3].Value = string.IsNullOrEmpty(objHistory.Province) ? "" : objHistory.Province;
                parameters[4].Value = string.IsNullOrEmpty(objHistory.City) ? "" : objHistory.City;
                parameters[5].Value = string.IsNullOrEmpty(objHistory.StartIp1) ? "" : objHistory.StartIp1;
                parameters[6].Value = string.IsNullOrEmpty(objHistory.EndIp1) ? "" : objHistory.EndIp1;
                parameters[7].Value = string.IsNullOrEmpty(objHistory.Remark) ? "" : objHistory.Remark;
                parameters[8].Value = string.IsNullOrEmpty(objHistory.N_StartIp) ? "" : objHistory.N_StartIp;
                parameters[9].Value = string.IsNullOrEmpty(objHistory.N_EndIp) ? "" : objHistory.N_EndIp;
                parameters[10].Value = string.IsNullOrEmpty(objHistory.N_Province) ? "" : objHistory.N_Province;
                parameters[11].Value = string.IsNullOrEmpty(objHistory.N_City) ? "" : objHistory.N_City;
                parameters[12].Value = string.IsNullOrEmpty(objHistory.N_StartIp1) ? "" : objHistory.N_StartIp1;
                parameters[13].Value = string.IsNullOrEmpty(objHistory.N_EndIp1) ? "" : objHistory.N_EndIp1;
                parameters[14].Value = string.IsNullOrEmpty(objHistory.N_Remark) ? "" : objHistory.N_Remark;
                parameters[15].Value = string.IsNullOrEmpty(objHistory.N_User) ? "" : objHistory.N_User;
                parameters[16].Value = objHistory.State;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                    if (nResult > 0)
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("添加IP编辑记录失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }

        #endregion

        #region 维护IP库
         

        /// <summary>
        /// 添加IP
        /// </summary>
        /// <param name="objIPArea">IP实体</param>
        /// <returns>是否成功</returns>
        public bool AddIP(IPArea objIPArea)
        {
            // Adds the range and its history row inside one TransactionScope. History is written
            // only when AddAreaIP returns a positive Id, and it holds only the new values with
            // State 1; the old-value fields end up as empty strings because there is no earlier
            // row. Returns true unless something throws.
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {

                int nArea = AddAreaIP(objIPArea);
                if (nArea > 0)
                {
                    DIpEditHistory objHistory = new DIpEditHistory();
                    objHistory.IPAreaId = nArea;
                    objHistory.N_City = objIPArea.City;
                    objHistory.N_EndIp = objIPArea.EndIp.ToString();
                    objHistory.N_EndIp1 = objIPArea.EndIp1;
                    objHistory.N_Province = objIPArea.Province;
                    objHistory.N_Remark = objIPArea.Remark;
                    objHistory.N_StartIp = objIPArea.StartIp.ToString();
                    objHistory.N_StartIp1 = objIPArea.StartIp1;
                    objHistory.N_User = "";
                    objHistory.State = 1;
                    AddIpHistory(objHistory);
                }
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 更新IP
        /// </summary>
        /// <param name="objIPArea">IP实体</param>
        /// <returns>是否成功</returns>
        public bool UpdateIP(IPArea objIPArea)
        {
            // Reads the current row first because after UpdateAreaIP the old values are gone; the
            // history row then carries both old and new values with State 2, written only if the
            // update touched a row. Everything runs in one TransactionScope, so a failed history
            // insert rolls the update back too.
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {
                //编辑时先查找原来数据
                IPArea objPreArea = GetIPAreaByID(objIPArea.Id);
                int nArea = UpdateAreaIP(objIPArea);
                if (nArea > 0)
                {
                    DIpEditHistory objHistory = new DIpEditHistory();
                    objHistory.Province = objPreArea.Province;
                    objHistory.City = objPreArea.City;
                    objHistory.EndIp = objPreArea.EndIp.ToString();
                    objHistory.EndIp1 = objPreArea.EndIp1;
                    objHistory.StartIp = objPreArea.StartIp.ToString();
                    objHistory.StartIp1 = objPreArea.StartIp1;
                    objHistory.Remark = objPreArea.Remark;
                    objHistory.IPAreaId = objPreArea.Id;
                    objHistory.N_City = objIPArea.City;
                    objHistory.N_EndIp = objIPArea.EndIp.ToString();
                    objHistory.N_EndIp1 = objIPArea.EndIp1;
                    objHistory.N_Province = objIPArea.Province;
                    objHistory.N_Remark = objIPArea.Remark;
                    objHistory.N_StartIp = objIPArea.StartIp.ToString();
                    objHistory.N_StartIp1 = objIPArea.StartIp1;
                    objHistory.N_User = "";
                    objHistory.State = 2;
                    AddIpHistory(objHistory);
                }
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 删除IP
        /// </summary>
        /// <param name="nID">IPID</param>
        /// <returns>是否成功</returns>
        public bool DelIP(int nID)
        {
            // Captures the row, deletes it and, when a row was deleted, logs its old values with
            // State 3 and empty new-value fields, all inside one TransactionScope.
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {
                IPArea objPreArea = GetIPAreaByID(nID);
                if (DelIPArea(nID))
                {
                    DIpEditHistory objHistory = new DIpEditHistory();
                    objHistory.Province = objPreArea.Province;
                    objHistory.City = objPreArea.City;
                    objHistory.EndIp = objPreArea.EndIp.ToString();
                    objHistory.EndIp1 = objPreArea.EndIp1;
                    objHistory.StartIp = objPreArea.StartIp.ToString();
                    objHistory.StartIp1 = objPreArea.StartIp1;
                    objHistory.Remark = objPreArea.Remark;
                    objHistory.IPAreaId = objPreArea.Id;                 
                    objHistory.N_User = "";
                    objHistory.State = 3;
                    AddIpHistory(objHistory);
                }
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region 保存订单
        /// <summary>
        /// 保存订单
        /// </summary>
        /// <param name="objOrder">广告订单对象</param>
        /// <param name="lstAd">广告</param>
        /// <param name="lstAdToBudgets">预算</param>
        /// <returns>成功 或 失败</returns>

        public bool AddOrderInfo(DAdOrder objOrder, List<DAd> lstAd, List<DAdToBudgets> lstAdToBudgets, EComm eComm)
        {
            // Saves an order as a new version inside one TransactionScope. If the order exists and
            // starts on a later day than today, every version of it is removed first: budgets,
            // schedules and orders through DelOrder, then the ads. An order already running keeps
            // its old versions and gains a new one. The identity from AddAdOrder is then stamped
            // as OrderIndex on each ad and budget before they are inserted, which ties the rows of
            // one version together.
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {
                //删除尚未开始投放的同一订单
                bool bToday = ExistAdOrderByDate(objOrder.OrderID);
                if (bToday)
                {
                    // DelOrder must run before DelAdByOrderID: it removes schedules by looking up
                    // the order's ads, so deleting the ads first would leave those schedule rows
                    // unreachable.
                    DelOrder(objOrder.OrderID);
                    DelAdByOrderID(objOrder.OrderID);
                }
                    int nIndex = AddAdOrder(objOrder, eComm);
                    DAd objAd;
                    foreach (DAd ad in lstAd)
                    {
                        objAd = ad;
                        // objAd is the same reference as ad, so OrderIndex is set on the caller's
                        // list items, and AddAd passes it on to their schedules.
                        objAd.OrderIndex = nIndex;
                        AddAd(objAd);
                    }

                    foreach (DAdToBudgets objAdToBudgets in lstAdToBudgets)
                    {
                        // Budget objects are likewise updated in place with the new index before
                        // insert.
                        objAdToBudgets.OrderIndex = nIndex;
                        AddAdToBudgets(objAdToBudgets);
                    }
                
                // Reached only when every step returned; any exception skips Complete, and
                // disposing the uncompleted scope rolls back the ambient transaction.
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// 保存DSP订单
        /// </summary>
        /// <param name="objOrder"></param>
        /// <param name="lstAd"></param>
        /// <param name="lstAdToBudgets"></param>
        /// <param name="eComm"></param>
        /// <returns></returns>
        public bool AddDspOrderInfo(DspOrder objOrder, List<DspAd> lstAd, List<DAdToBudgets> lstAdToBudgets, EComm eComm)
        {
            //强制DSP
            objOrder.IsDsp = 1;
            // Validation runs before the scope opens: IsDsp is forced to 1 on the caller's object
            // and a zero AvgPrice is rejected, so nothing is written in that case. A negative
            // AvgPrice passes this check and AddAd later stores the price as 0.
            if (objOrder.AvgPrice == 0)
            {
                throw new Exception("广告执行单价[AvgPrice]不能为0");
            }
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {
                //删除尚未开始投放的同一订单
                bool bToday = ExistAdOrderByDate(objOrder.OrderID);
                // Same pre-delete rule as AddOrderInfo: only an order that has not started yet is
                // wiped, DelOrder before DelAdByOrderID.
                if (bToday)
                {
                    DelOrder(objOrder.OrderID);
                    DelAdByOrderID(objOrder.OrderID);
                }
                //new 订单
                    int nIndex = AddAdOrder(objOrder, eComm);
                    // Each DspAd is turned into a DAd: location fields, price and radius come from
                    // the order, Id, Json and Xml from the DspAd, and a new Tags object combines
                    // the order's targeting lists with the ad's own ClickEffect, AdSpaceType and
                    // AdType, so AddAd can flatten them as for ordinary ads. The price is always
                    // the order's AvgPrice.
                    foreach (DspAd objDAd in lstAd)
                    {
                        objDAd.OrderIndex = nIndex;
                        
                        //dspad转换为ad，以获取tags 保存
                        DAd objAd=new DAd();
                        objAd.CenterName=objOrder.CenterName;
                        objAd.Id=objDAd.Id;
                        objAd.Json=objDAd.Json;
                        objAd.Lat=objOrder.Lat;
                        objAd.Long=objOrder.Long;
                        objAd.OrderID=objOrder.OrderID;
                        objAd.OrderIndex=nIndex;
                        objAd.Price=objOrder.AvgPrice;
                        objAd.Raidus = objOrder.Raidus;
                        // Targeting lists are shared by reference with the order, so every ad of
                        // the order gets the same lists in its tag string.
                        Tags objTags=new Tags();
                        objTags.AppID=objOrder.AppID;
                        objTags.AppType=objOrder.AppType;
                        objTags.Area=objOrder.Area;
                        objTags.DeviceType=objOrder.DeviceType;
                        objTags.MobileNetWorkType=objOrder.MobileNetWorkType;
                        objTags.NewWorkType=objOrder.NewWorkType;
                        objTags.PutInPlatformType=objOrder.PutInPlatformType;
                        objTags.Sex=objOrder.Sex;
                        objTags.SexSectionType=objOrder.SexSectionType;
                        objTags.Size=objOrder.Size;
                        objTags.ClickEffect=objDAd.ClickEffect;
                        objTags.AdSpaceType = objDAd.AdSpaceType;
                        objTags.AdType = objDAd.AdType;
                        objAd.Tags=objTags;
                        objAd.Xml=objDAd.Xml;
                        objAd.Price=objOrder.AvgPrice;
                        List<DAdSchedule> lstAdSc = new List<DAdSchedule>();
                        // The order's schedule objects are shared by all ads: each pass overwrites
                        // their AdId with the current ad's Id and AddAd inserts them in the same
                        // pass, so each ad gets its own rows, but after the loop the objects carry
                        // the last ad's Id. A null lstAdSchedule on the order throws here.
                        foreach (DAdSchedule sh in objOrder.lstAdSchedule)
                        {
                            sh.AdId = objDAd.Id;
                            lstAdSc.Add(sh);
                        }
                        objAd.lstAdSchedule = lstAdSc;
                        // Because lstAdSchedule is never null on this path, AddAd always clears
                        // this ad's schedules for the new index before inserting, so an empty
                        // order schedule list leaves the ad with none.
                        AddAd(objAd);
                    }

                    // Budgets get the same new index as the ads so GetAdToBudgetsList finds them
                    // under this version.
                    foreach (DAdToBudgets objAdToBudgets in lstAdToBudgets)
                    {
                        objAdToBudgets.OrderIndex = nIndex;
                        AddAdToBudgets(objAdToBudgets);
                    }
                
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region 保存订单
        /// <summary>
        /// 保存订单
        /// </summary>
        /// <param name="objOrder">广告订单对象</param>
        /// <param name="lstAd">广告</param>
        /// <param name="lstAdToBudgets">预算</param>
        /// <returns>成功 或 失败</returns>

        public bool AddOrderInfo(DAdOrder objOrder, List<DAd> lstAd, List<DAdToBudgets> lstAdToBudgets, List<DVideo> lstVideo, List<DInfo> lstInfo, EComm eComm)
        {
            // Same flow as the shorter AddOrderInfo, plus creative payloads: for ads whose
            // Tags.AdSpaceType is 4 or 5, the ad's Json is replaced by the serialized video or
            // info-stream object whose adid equals the ad's Id as text. Tags must be non-null on
            // every ad here, since AdSpaceType is read before AddAd's own null check.
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {
                //删除尚未开始投放的同一订单
                bool bToday = ExistAdOrderByDate(objOrder.OrderID);
                if (bToday)
                {
                    DelOrder(objOrder.OrderID);
                    DelAdByOrderID(objOrder.OrderID);
                }
                int nIndex = AddAdOrder(objOrder, eComm);
                DVideo objDVideo;
                string strDVideoJson;
                DInfo objDInfo;
                string strDInfoJson;
                foreach (DAd ad in lstAd)
                {
                    DAd objAd = ad;
                    // Any AdSpaceType other than 4 or 5 keeps the Json the caller supplied.
                    switch (objAd.Tags.AdSpaceType)
                    {
                        case 4:
                            // A type-4 ad needs a non-empty video list, a matching entry, and both
                            // mime and duration set; any miss throws, which abandons the whole
                            // save because the scope is never completed.
                            if (lstVideo == null || lstVideo.Count == 0)
                            {
                                throw new Exception("视频创意对象不空");
                            }
                            // Matching compares the string adid with Id.ToString(), and List.Find
                            // returns the first match, so duplicate adids use the earliest entry.
                            // Example: an ad with Id 15 matches a video whose adid is the text 15.
                            objDVideo = lstVideo.Find(delegate(DVideo x) { return x.adid == objAd.Id.ToString(); });
                            if (objDVideo == null)
                            {
                                throw new Exception("视频创意对象不空");
                            }
                            if (string.IsNullOrEmpty(objDVideo.mime) || string.IsNullOrEmpty(objDVideo.duration))
                            {
                                throw new Exception("视频信息不完整");
                            }                            
                            // The JsonHelper.ObjectToJSON output overwrites Json on the caller's
                            // ad object, so the caller sees the replaced payload after the call.
                            strDVideoJson = JsonHelper.ObjectToJSON(objDVideo);
                            //覆盖json里面的原来视频为广告平台ID的json，用type=4做标识
                            objAd.Json = strDVideoJson;
                            break;
                        case 5:
                            // Type 5 needs a non-empty info list and a matching entry, but no
                            // field checks beyond that.
                            if (lstInfo == null || lstInfo.Count == 0)
                            {
                                throw new Exception("信息流创意对象不空");
                            }
                            objDInfo = lstInfo.Find(delegate(DInfo x) { return x.adid == objAd.Id.ToString(); });
                            if (objDInfo == null)
                            {
                                throw new Exception("信息流创意对象不空");
                            }
                            strDInfoJson = JsonHelper.ObjectToJSON(objDInfo);
                            objAd.Json = strDInfoJson;
                            break;
                    }
                    // The index is set after the payload switch, so an ad that fails validation
                    // never gets it.
                    objAd.OrderIndex = nIndex;
                    AddAd(objAd);
                }

                foreach (DAdToBudgets objAdToBudgets in lstAdToBudgets)
                {
                    objAdToBudgets.OrderIndex = nIndex;
                    AddAdToBudgets(objAdToBudgets);
                }
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Combines the DSP conversion of the shorter AddDspOrderInfo with the video and
        /// info-stream checks of the longer AddOrderInfo; the AdSpaceType switched on is the
        /// DspAd's, copied into the new Tags.
        /// </summary>
        public bool AddDspOrderInfo(DspOrder objOrder, List<DspAd> lstAd, List<DAdToBudgets> lstAdToBudgets, List<DVideo> lstVideo, List<DInfo> lstInfo, EComm eComm)
        {
            //强制DSP
            objOrder.IsDsp = 1;
            if (objOrder.AvgPrice == 0)
            {
                throw new Exception("广告执行单价[AvgPrice]不能为0");
            }
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {
                //删除尚未开始投放的同一订单
                bool bToday = ExistAdOrderByDate(objOrder.OrderID);
                if (bToday)
                {
                    DelOrder(objOrder.OrderID);
                    DelAdByOrderID(objOrder.OrderID);
                }
                //new 订单
                int nIndex = AddAdOrder(objOrder, eComm);
                DVideo objDVideo;
                string strDVideoJson;
                DInfo objDInfo;
                string strDInfoJson;
                foreach (DspAd objDAd in lstAd)
                {
                    // The caller's DspAd also receives the new index, although the saved row comes
                    // from the DAd built below.
                    objDAd.OrderIndex = nIndex;
                    //dspad转换为ad，以获取tags 保存
                    DAd objAd = new DAd();
                    objAd.CenterName = objOrder.CenterName;
                    objAd.Id = objDAd.Id;
                    objAd.Json = objDAd.Json;
                    objAd.Lat = objOrder.Lat;
                    objAd.Long = objOrder.Long;
                    objAd.OrderID = objOrder.OrderID;
                    objAd.OrderIndex = nIndex;
                    objAd.Price = objOrder.AvgPrice;
                    objAd.Raidus = objOrder.Raidus;
                    Tags objTags = new Tags();
                    objTags.AppID = objOrder.AppID;
                    objTags.AppType = objOrder.AppType;
                    objTags.Area = objOrder.Area;
                    objTags.DeviceType = objOrder.DeviceType;
                    objTags.MobileNetWorkType = objOrder.MobileNetWorkType;
                    objTags.NewWorkType = objOrder.NewWorkType;
                    objTags.PutInPlatformType = objOrder.PutInPlatformType;
                    objTags.Sex = objOrder.Sex;
                    objTags.SexSectionType = objOrder.SexSectionType;
                    objTags.Size = objOrder.Size;
                    objTags.ClickEffect = objDAd.ClickEffect;
                    objTags.AdSpaceType = objDAd.AdSpaceType;
                    objTags.AdType = objDAd.AdType;
                    objAd.Tags = objTags;
                    objAd.Xml = objDAd.Xml;
                    objAd.Price = objOrder.AvgPrice;
                    List<DAdSchedule> lstAdSc = new List<DAdSchedule>();
                    // Same shared schedule objects as the shorter DSP method: AdId is overwritten
                    // per ad and inserted in the same pass, and a null schedule list throws.
                    foreach (DAdSchedule sh in objOrder.lstAdSchedule)
                    {
                        sh.AdId = objDAd.Id;
                        lstAdSc.Add(sh);
                    }
                    objAd.lstAdSchedule = lstAdSc;
                    // The switch runs after schedules are attached and before AddAd, so a failing
                    // payload check leaves this ad unsaved and the whole transaction uncommitted.
                    switch (objAd.Tags.AdSpaceType)
                    {
                        case 4:
                            if (lstVideo == null || lstVideo.Count == 0)
                            {
                                throw new Exception("视频创意对象不空");
                            }
                            objDVideo = lstVideo.Find(delegate(DVideo x) { return x.adid == objAd.Id.ToString(); });
                            if (objDVideo == null)
                            {
                                throw new Exception("视频创意对象不空");
                            }
                            if (string.IsNullOrEmpty(objDVideo.mime) || string.IsNullOrEmpty(objDVideo.duration))
                            {
                                throw new Exception("视频信息不完整");
                            }
                            strDVideoJson = JsonHelper.ObjectToJSON(objDVideo);
                            //覆盖json里面的原来视频为广告平台ID的json，用type=4做标识
                            objAd.Json = strDVideoJson;
                            break;
                        case 5:
                            if (lstInfo == null || lstInfo.Count == 0)
                            {
                                throw new Exception("信息流创意对象不空");
                            }
                            objDInfo = lstInfo.Find(delegate(DInfo x) { return x.adid == objAd.Id.ToString(); });
                            if (objDInfo == null)
                            {
                                throw new Exception("信息流创意对象不空");
                            }
                            strDInfoJson = JsonHelper.ObjectToJSON(objDInfo);
                            objAd.Json = strDInfoJson;
                            break;
                    }
                    // Tags is always set on this path, so AddAd builds a tag string for every DSP
                    // ad.
                    AddAd(objAd);
                }

                foreach (DAdToBudgets objAdToBudgets in lstAdToBudgets)
                {
                    objAdToBudgets.OrderIndex = nIndex;
                    AddAdToBudgets(objAdToBudgets);
                }
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }
        #endregion

        #region 广告图片规格
       
        /// <summary>
        /// 添加图片规则
        /// </summary>
        /// <param name="sAdSpaceType">广告图片类型</param>
        /// <param name="sSize">广告图片规则</param>
        /// <returns></returns>
        private int AddAdImageSize(string sAdSpaceType, string sSize)
        {
            // Inserts an AdSpaceType/Size pair only when that exact pair is not already present,
            // checked in the same batch, so duplicates in the caller's list produce one row.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                strSQL = @"
                if(not exists(select top 1 1 from AdImageSize where AdSpaceType=@AdSpaceType and Size=@Size))
                INSERT INTO [AdImageSize]    
                                                           (
                                                              [AdSpaceType],
                                                              [Size]
                                                            )
                                                     VALUES
                                                           (
                                                              @AdSpaceType,
                                                              @Size
                                                            )";

                parameters = new SqlParameter[] {
                new SqlParameter("AdSpaceType", SqlDbType.VarChar,10),
                new SqlParameter("Size", SqlDbType.VarChar,50)
                };

                parameters[0].Value = sAdSpaceType;
                parameters[1].Value = sSize;
                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("添加广告图片规则失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        public bool DelAdImageSize(EAdSpaceType eAdSpaceType)
        {
            // Removes all sizes of one ad space type, matching on the enum's integer written as
            // text since AdSpaceType is bound as VarChar. Returns true whenever the command runs,
            // even if nothing was deleted.
            bool bResult=false;           
            string strSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                strSQL = @"delete from AdImageSize where AdSpaceType=@AdSpaceType";

                parameters = new SqlParameter[] {
                new SqlParameter("AdSpaceType", SqlDbType.VarChar,10)
                };

                parameters[0].Value = ((int)eAdSpaceType).ToString();
                try
                {
                     SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                    bResult = true;
                }
                catch (Exception ex)
                {
                    throw new Exception("删除广告图片规则失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 添加图片规则
        /// </summary>
        /// <param name="lstSize">图片规格列表</param>
        /// <param name="eAdSpaceType">广告类型</param>
        /// <returns></returns>
        public bool AddImageSize(List<string> lstSize,EAdSpaceType eAdSpaceType)
        {
            // Replaces the size list of one ad space type inside a TransactionScope: delete all
            // existing sizes, then add each entry. An empty list leaves the type with no sizes,
            // and a throw during any insert leaves the scope uncompleted.
            bool bResult = false;
            using (TransactionScope ts = new TransactionScope())
            {

                DelAdImageSize(eAdSpaceType);
                foreach (string size in lstSize)
                {
                    // The type is converted the same way as in DelAdImageSize, so the delete and
                    // the inserts use the same key text.
                    AddAdImageSize(((int)eAdSpaceType).ToString(), size);
                }
                ts.Complete();
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 获取图片尺寸表
        /// </summary>
        /// <returns></returns>
        public List<DAdImageSize> GetImageSizeList()
        {
            // Returns every stored size with its AdSpaceType, ordered by AdSpaceType, both kept as
            // strings.
            List<DAdImageSize> lstAdImageSize = new List<DAdImageSize>();
            DAdImageSize objAdImageSize = null;
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = @"select AdSpaceType,Size from AdImageSize order by AdSpaceType";
                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objAdImageSize = new DAdImageSize();
                            objAdImageSize.AdSpaceType = DataReadHelper.GetValue<string>("AdSpaceType", reader);
                            objAdImageSize.Size = DataReadHelper.GetValue<string>("Size", reader);
                            lstAdImageSize.Add(objAdImageSize);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取图片规格列表失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAdImageSize;
        }
        #endregion

        #region 广告组金额设置
       
        /// <summary>
        /// 添加广告组设置
        /// </summary>
        /// <param name="objAdverPrice"></param>
        /// <returns></returns>
        /// ://1添加 2删除
        public bool AddAdverPrice(DAdverPrice objAdverPrice)
        {
            // Keeps one row per advertiser by clearing any existing rows and then inserting the
            // six prices with Command 1. The existence check and the clear run before this method
            // takes the lock, each under its own lock.
            bool bResult = false;

            //插入之前先处理已有的记录
            if (ExistAdverPrice(objAdverPrice.AdvertiserID))
            {
                ClearAdverPrice(objAdverPrice.AdvertiserID);
            }

            string strSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                // Command is fixed at 1 in the SQL, while DelAdverPrice writes 2, matching the 1
                // add, 2 delete note on the method; AddTime comes from the server clock.
                strSQL = @"INSERT INTO [AdvertiserPrice]
                                                       ([AdvertiserID]
                                                       ,[CPM_Banner]
                                                       ,[CPM_Insert]
                                                       ,[CPM_Full]
                                                       ,[CPC_Banner]
                                                       ,[CPC_Insert]
                                                       ,[CPC_Full]
                                                       ,[AddTime]
                                                       ,[Command])
                                                 VALUES
                                                       (
                                                        @AdvertiserID
                                                       ,@CPM_Banner
                                                       ,@CPM_Insert
                                                       ,@CPM_Full
                                                       ,@CPC_Banner
                                                       ,@CPC_Insert
                                                       ,@CPC_Full
                                                       ,GETDATE()
                                                       ,1
                                                       )                                                
                                                ";

                parameters = new SqlParameter[] {
                 new SqlParameter("AdvertiserID", SqlDbType.Int),
                 new SqlParameter("CPM_Banner", SqlDbType.Decimal),
                 new SqlParameter("CPM_Insert", SqlDbType.Decimal),
                 new SqlParameter("CPM_Full", SqlDbType.Decimal),
                 new SqlParameter("CPC_Banner", SqlDbType.Decimal),
                 new SqlParameter("CPC_Insert", SqlDbType.Decimal),                
                 new SqlParameter("CPC_Full", SqlDbType.Decimal)
                };

                parameters[0].Value = objAdverPrice.AdvertiserID;
                parameters[1].Value = objAdverPrice.CPM_Banner;
                parameters[2].Value = objAdverPrice.CPM_Insert;
                parameters[3].Value = objAdverPrice.CPM_Full;
                parameters[4].Value = objAdverPrice.CPC_Banner;
                parameters[5].Value = objAdverPrice.CPC_Insert;
                parameters[6].Value = objAdverPrice.CPC_Full;
                try
                {
                    SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                    bResult = true;
                }
                catch (Exception ex)
                {
                    throw new Exception("添加广告组金额失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 删除广告组设置
        /// </summary>
        /// <param name="AdvertiserID"></param>
        /// <returns></returns>
        public bool DelAdverPrice(int AdvertiserID)
        {
            // Does not leave the advertiser without a row: it clears the existing rows and inserts
            // a row with Command 2, the current time and no prices, so GetAdverPriceList still
            // returns the advertiser, flagged by Command. Unlike AddAdverPrice, the check and
            // clear happen inside its lock.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            lock (m_sLocker)
            {
                if (ExistAdverPrice(AdvertiserID))
                {
                   ClearAdverPrice(AdvertiserID);
                }
                
                strSQL = @"INSERT INTO [AdvertiserPrice]
                                                       ([AdvertiserID]                                                    
                                                       ,[AddTime]
                                                       ,[Command])
                                                 VALUES
                                                       (
                                                        @AdvertiserID                                                       
                                                       ,GETDATE()
                                                       ,2
                                                       )                                                
                                                ";

                parameters = new SqlParameter[] {
                 new SqlParameter("AdvertiserID", SqlDbType.Int)
                };

                parameters[0].Value = AdvertiserID;
                
                try
                {
                    SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);
                    bResult = true;
                }
                catch (Exception ex)
                {
                    throw new Exception("删除广告组金额失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 清空广告组设置
        /// </summary>
        /// <param name="AdvertiserID">广告组ID</param>
        /// <returns>影响行数</returns>
        public int ClearAdverPrice(int AdvertiserID)
        {
            // Deletes every AdvertiserPrice row for the advertiser and returns how many went; the
            // add and delete methods call it to keep a single row per advertiser.
            int nResult = 0;
            string strSQL;
            SqlParameter[] parameters;

            lock (m_sLocker)
            {
                strSQL = @" DELETE FROM [AdvertiserPrice] WHERE [AdvertiserID] = @AdvertiserID";

                parameters = new SqlParameter[] {
                new SqlParameter("AdvertiserID", SqlDbType.Int)
                };

                parameters[0].Value = AdvertiserID;               

                try
                {
                    nResult = SqlHelper.ExecuteNonQuery(sConnStr, CommandType.Text, strSQL, parameters);

                }
                catch (Exception ex)
                {
                    throw new Exception("删除广告组金额失败[err]， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return nResult;
        }

        public List<DAdverPrice> GetAdverPriceList(int nTop)
        {
            // Returns up to nTop advertiser rows ordered by AdvertiserID; AddTime is selected but
            // not mapped, and Command tells set rows (1) from deleted ones (2).
            List<DAdverPrice> lstAdverPrice = new List<DAdverPrice>();
            DAdverPrice objAdverPrice = null;
            string strSQL;
            lock (m_sLocker)
            {
                strSQL = @"SELECT   TOP {0}                                               
	                                          [AdvertiserID]
                                              ,[CPM_Banner]
                                              ,[CPM_Insert]
                                              ,[CPM_Full]
                                              ,[CPC_Banner]
                                              ,[CPC_Insert]
                                              ,[CPC_Full]
                                              ,[AddTime]
                                              ,[Command]
                                          FROM 
                                              [AdvertiserPrice] ORDER BY [AdvertiserID] asc";
                strSQL = string.Format(strSQL, nTop);
                try
                {
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(sConnStr, CommandType.Text, strSQL, new SqlParameter[] { }))
                    {
                        while (reader.Read())
                        {
                            objAdverPrice = new DAdverPrice();
                            objAdverPrice.AdvertiserID = DataReadHelper.GetValue<int>("AdvertiserID", reader);
                            objAdverPrice.CPM_Banner=DataReadHelper.GetValue<decimal>("CPM_Banner", reader);
                            objAdverPrice.CPM_Insert=DataReadHelper.GetValue<decimal>("CPM_Insert", reader);
                            objAdverPrice.CPM_Full=DataReadHelper.GetValue<decimal>("CPM_Full", reader);
                            objAdverPrice.CPC_Banner = DataReadHelper.GetValue<decimal>("CPC_Banner", reader);
                            objAdverPrice.CPC_Insert = DataReadHelper.GetValue<decimal>("CPC_Insert", reader);
                            objAdverPrice.CPC_Full = DataReadHelper.GetValue<decimal>("CPC_Full", reader);
                            objAdverPrice.Command = DataReadHelper.GetValue<int>("Command", reader);
                            lstAdverPrice.Add(objAdverPrice);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("获取查询广告组金额失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return lstAdverPrice;
        }

        #region 查询广告组设置是否已经存在

        public bool ExistAdverPrice(int AdvertiserID)
        {
            // True if any row for the advertiser exists, whether its Command is 1 or 2, so
            // AddAdverPrice and DelAdverPrice both clear a previous delete row as well as a
            // previous price row.
            bool bResult = false;
            string strSQL;
            SqlParameter[] parameters;
            object objValue;

            lock (m_sLocker)
            {
                strSQL = " SELECT top 1 1 FROM AdvertiserPrice WHERE AdvertiserID=@AdvertiserID";

                parameters = new SqlParameter[] {
                new SqlParameter("AdvertiserID", SqlDbType.Int)
                };

                parameters[0].Value = AdvertiserID;

                try
                {
                    objValue = SqlHelper.ExecuteScalar(sConnStr, CommandType.Text, strSQL, parameters);
                    if (objValue != null && objValue.ToString() == "1")
                    {
                        bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Exist AdverPrice(广告组)是否存在失败， 原因：" + ex.Message);
                }
                finally
                {
                    strSQL = string.Empty;
                }
            }
            return bResult;
        }
        #endregion
        #endregion
    }
}
