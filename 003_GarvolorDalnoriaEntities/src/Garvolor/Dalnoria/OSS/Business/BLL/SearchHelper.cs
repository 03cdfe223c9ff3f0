/*
 * Turns front-end column/operator/value conditions into an AND-joined SQL where string and runs it
 * as a paged query on the entity type named by className. GetWhere walks the conditions in order
 * and drops those that fail IsSafeCondition. It doubles quotes in each value through Escape and
 * formats the clause according to the operator. Search also drops an order string that holds
 * characters other than word characters, dots, whitespace and commas. Only plain conjunctions are
 * built, with no OR and no parentheses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using XCode;
using Garvolor.Dalnoria.Entities;
using XCode.Configuration;
using NewLife.Log;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    public class SearchHelper
    {
        /// <summary>
        /// Operators are matched as whole strings after lower-casing, so "LIKE" passes and " like"
        /// does not. Any other operator causes the condition to be skipped.
        /// </summary>
        private static readonly string[] SafeOperates = { "=", ">", "<", ">=", "<=", "<>", "!=", "like", "in", "between" };

        /// <summary>
        /// 获取实体集合，支持一个实体的多个条件的且的查询（不支持or 和 括号），目前做建议实体的条件都不超过6个。
        /// </summary>
        /// <param name="className">实体名字</param>
        /// <param name="searchwhere">查询的列属性数组</param>
        /// <param name="orderWhere">排序的列属性</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">数据条数</param>
        /// <returns></returns>
        public static List<IEntity> Search(string className, SearchWhereEntity[] searchwhere, string orderWhere = null, int pageIndex = 0, int pageSize = 0)
        {
            try
            {
                // An order string that fails the pattern is dropped, not rejected. For example,
                // "ID desc, Name" is kept, while "ID desc)" becomes null and the query runs
                // without ordering.
                if (!String.IsNullOrEmpty(orderWhere) && !Regex.IsMatch(orderWhere, @"^[\w\.\s,]+$")) orderWhere = null;
                // Gets the operator for the entity named in className through the data access
                // object of DataDictionaryCategory's metadata.
                IEntityOperate _dEntity = Entity<DataDictionaryCategory>.Meta.DBO.CreateOperate(className);
                // The start row is (pageIndex - 1) * pageSize, so pages count from 1. pageIndex 3
                // with pageSize 20 starts at row 40, and the defaults 0 and 0 give start 0 and
                // maxRows 0.
                return _dEntity.FindAll(GetWhere(searchwhere),orderWhere,null, (pageIndex - 1) * pageSize, pageSize).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static string GetWhere(SearchWhereEntity[] searchwhere)
        {
            StringBuilder sbWhere=new StringBuilder();
            int count = 0;
            foreach (var item in searchwhere)
            {
                // The loop stops at the first condition whose first value is empty, so filled
                // conditions after a gap are ignored.
                if (String.IsNullOrEmpty(item.ColumnValue[0])) break;//如果没填写条件就退出，也就是说填写了多个查询条件 但是前端的输入是从上至下的必须连续，不连续则退出
                // A skipped condition does not increase count, so no " and " is added for it.
                if (!IsSafeCondition(item)) continue;
                #region 连接字符串
                // count tracks only the conditions actually appended, so the separator comes
                // before the second and later ones. Two conditions give " A = '1'  and  B = '2' ".
                if (count > 0)
                sbWhere.Append(" and ");
                #endregion
                #region 拼接where 字符
                // The Operate getter turns empty into "=", so this branch always runs, and the
                // operator is written in the case it was given.
                if (!String.IsNullOrEmpty(item.Operate))
                {
                    string strOperate = item.Operate.ToLower();
                    switch (strOperate)
                    {
                        case "like":    //  对于like 的操作符单独处理
                            // For example, Name like O'Neil gives " Name like '%O''Neil%' ", a
                            // contains match.
                            sbWhere.AppendFormat(" {0} {1} '%{2}%' ", item.ColumnName, item.Operate, Escape(item.ColumnValue[0]));
                            break;
                        case "in":      //  in 的值以逗号分隔，每个值单独加引号
                            // For example, Status in "1,2" gives " Status in ('1','2') ". Each
                            // piece is escaped on its own, and any spaces around the commas are
                            // kept inside the quotes.
                            sbWhere.AppendFormat(" {0} {1} ('{2}') ", item.ColumnName, item.Operate, String.Join("','", item.ColumnValue[0].Split(',').Select(Escape)));
                            break;
                        case "between":
                            // Needs ColumnValue to hold two elements, the lower and the upper
                            // bound. A one-element array throws IndexOutOfRangeException.
                            sbWhere.AppendFormat(" {0} {1} '{2}' and '{3}' ", item.ColumnName, item.Operate, Escape(item.ColumnValue[0]),Escape(item.ColumnValue[1]));
                            break;
                        default:  
                            // Covers =, >, <, >=, <=, <> and !=, each compared against a quoted
                            // string literal.
                            sbWhere.AppendFormat(" {0} {1} '{2}' ", item.ColumnName, item.Operate, Escape(item.ColumnValue[0]));
                            break;
                    }
                }
                #endregion
                count++;
            }
            return sbWhere.ToString();
        }

        private static bool IsSafeCondition(SearchWhereEntity item)
        {
            // Column names may hold only word characters and dots, so "t.Name" passes and "Name--"
            // fails.
            return !String.IsNullOrEmpty(item.ColumnName) && Regex.IsMatch(item.ColumnName, @"^[\w\.]+$")
                && SafeOperates.Contains(item.Operate.ToLower());
        }

        private static string Escape(string value)
        {
            // Doubles single quotes so that a quote stays inside the literal: "it's" becomes
            // "it''s". Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }

    public class SearchWhereEntity
    {
        /// <summary>
        /// 连接的字符串；前端传入的是null空字符[class="layui-input"]或者and （not ,or没有考虑）
        /// </summary>
        public string ConnectionWay { get; set; }
        private string operate;

        /// <summary>
        /// 操作类型 值为 like like%、in 、= 、> 、< 、between.. and
        /// </summary>
        public string Operate
        {
            get {
                // A null or empty operator reads back as "=", so a condition with no operator
                // becomes an equality test.
                return  string .IsNullOrEmpty (operate )?"=": operate;
            }
            set { operate = value; }
        }
        /// <summary>
        /// 查询的字段属性
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// 查询的属性值，如果between 则只后面两个属性[a,b]
        /// </summary>
        public string[] ColumnValue { get; set; }


    }
}
