using System.Configuration;
using System.Reflection;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    /// <summary>
    /// 程序配置：读取本程序 .exe.config 的 appSettings 与连接字符串，并可写回。
    /// 每次都从配置文件读取；写回后 ConfigurationManager 的下次读取也重新载入文件（见 RefreshSection）。
    /// </summary>
    public static class Config
    {
        public static int IsAutoRun { get { return GetInt("IsAutoRun"); } }
        public static int AdIsRun { get { return GetInt("AdIsRun"); } }
        public static int AdSDKIsRun { get { return GetInt("AdSDKIsRun"); } }
        public static int RedisQueueIsRun { get { return GetInt("RedisQueueIsRun"); } }
        public static int RedisTimeIsRun { get { return GetInt("RedisTimeIsRun"); } }
        public static int ThreadSleep { get { return GetInt("ThreadSleep"); } }
        public static int QueueThreadSleep { get { return GetInt("QueueThreadSleep"); } }
        public static int TopNum { get { return GetInt("TopNum"); } }
        public static int DiffShowNum { get { return GetInt("DiffShowNum"); } }
        public static int DiffClickNum { get { return GetInt("DiffClickNum"); } }

        public static string UpdateRedisTime { get { return GetString("UpdateRedisTime"); } }
        public static string MaspToRedisConnStr { get { return GetString("MaspToRedisConnStr"); } }
        public static string SecretKey { get { return GetString("SecretKey"); } }
        public static string Key { get { return GetString("Key"); } }
        public static string TanxUrl { get { return GetString("TanxUrl"); } }
        public static string Api3Url { get { return GetString("Api3Url"); } }
        public static string ApiUrl { get { return GetString("ApiUrl"); } }

        public static string MASPBiz
        {
            get
            {
                ConnectionStringSettings objSetting = OpenConfig().ConnectionStrings.ConnectionStrings["MASPBiz"];
                return objSetting == null ? string.Empty : objSetting.ConnectionString;
            }
        }

        /// <summary>
        /// 修改 appSettings 中的配置项（写入本程序的 .exe.config）
        /// </summary>
        public static void UpdateAppConfig(string sKey, string sValue)
        {
            Configuration objConfig = OpenConfig();
            objConfig.AppSettings.Settings.Remove(sKey);
            objConfig.AppSettings.Settings.Add(sKey, sValue);
            objConfig.Save(ConfigurationSaveMode.Modified);
            RefreshSection("appSettings");
        }

        /// <summary>
        /// 修改连接字符串（写入本程序的 .exe.config）
        /// </summary>
        public static void UpdateAppConfigConnectionStrings(string sName, string sValue)
        {
            Configuration objConfig = OpenConfig();
            ConnectionStringSettings objSetting = objConfig.ConnectionStrings.ConnectionStrings[sName];
            if (objSetting == null)
            {
                objConfig.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(sName, sValue, "System.Data.SqlClient"));
            }
            else
            {
                objSetting.ConnectionString = sValue;
            }
            objConfig.Save(ConfigurationSaveMode.Modified);
            RefreshSection("connectionStrings");
        }

        /// <summary>
        /// 让 ConfigurationManager 下次读取时重新载入配置文件。Mono 的 RefreshSection 不重读文件，其配置系统缓存着
        /// 首次打开的 Configuration（字段 cfg），将其清空；.NET Framework 没有该字段，RefreshSection 即已生效。
        /// </summary>
        private static void RefreshSection(string sSection)
        {
            ConfigurationManager.RefreshSection(sSection);
            FieldInfo objSystemField = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object objSystem = objSystemField == null ? null : objSystemField.GetValue(null);
            FieldInfo objCfgField = objSystem == null ? null : objSystem.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic);
            if (objCfgField != null) objCfgField.SetValue(objSystem, null);
        }

        private static Configuration OpenConfig()
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }

        private static string GetString(string sKey)
        {
            KeyValueConfigurationElement objSetting = OpenConfig().AppSettings.Settings[sKey];
            return objSetting == null ? string.Empty : objSetting.Value;
        }

        private static int GetInt(string sKey)
        {
            int nValue = 0;
            int.TryParse(GetString(sKey), out nValue);
            return nValue;
        }
    }
}
