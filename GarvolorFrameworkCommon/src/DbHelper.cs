using System.Configuration;
using System.Data;

namespace Garvolor.Framework.Common
{
    /// <summary>
    /// 业务库（连接字符串 MASPBiz）上的查询
    /// </summary>
    public static class DbHelper
    {
        public static DataSet ExecuteDataSet(string sql)
        {
            return SqlHelper.ExecuteDataSet(ConfigurationManager.ConnectionStrings["MASPBiz"].ConnectionString, CommandType.Text, sql);
        }
    }
}
