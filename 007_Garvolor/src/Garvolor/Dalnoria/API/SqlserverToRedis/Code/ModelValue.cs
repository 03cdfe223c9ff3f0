namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    /// <summary>
    /// Api 测试的请求参数（TestApiFrm 填写，Api3Thread 使用）
    /// </summary>
    public class ModelValue
    {
        public string sAaid = string.Empty;
        public string sAdSpaceType = string.Empty;
        public string sAdnum = string.Empty;
        public string sAh = string.Empty;
        public string sAndroidId = string.Empty;
        public string sAppId = string.Empty;
        public string sAppName = string.Empty;
        public string sAsync = string.Empty;
        public string sAw = string.Empty;
        public string sBundle = string.Empty;
        public string sCategory = string.Empty;
        public string sClient = string.Empty;
        public string sDensity = string.Empty;
        public string sDeviceNum = string.Empty;
        public string sDeviceType = string.Empty;
        public string sEndDate = string.Empty;
        public string sFormat = string.Empty;
        public string sIdfa = string.Empty;
        public string sImei = string.Empty;
        public string sIp = string.Empty;
        public string sKey = string.Empty;
        public string sKeywords = string.Empty;
        public string sLat = string.Empty;
        public string sLong = string.Empty;
        public string sMac = string.Empty;
        public string sMake = string.Empty;
        public string sModel = string.Empty;
        public string sNet = string.Empty;
        public string sOpenUdid = string.Empty;
        public string sOperator = string.Empty;
        public string sOs_version = string.Empty;
        public string sOsv = string.Empty;
        public string sPh = string.Empty;
        public string sPid = string.Empty;
        public string sPub = string.Empty;
        public string sPw = string.Empty;
        public string sSdkVersion = string.Empty;
        public string sSecretKey = string.Empty;
        public string sSessionId = string.Empty;
        public string sStartDate = string.Empty;
        public string sStoreUrl = string.Empty;
        public string sUa = string.Empty;
        public string sUuid = string.Empty;
    }
}
