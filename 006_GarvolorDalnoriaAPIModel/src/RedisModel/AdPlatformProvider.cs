/*
 * An ad platform provider as stored in Redis (hash "adplatform", JSON by provider id).
 * 005 DAdPlatformProvider derives from it; 007 writes and reads it.
 */
using System;

namespace Garvolor.Dalnoria.API.Model.RedisModel
{
    [Serializable]
    public class AdPlatformProvider
    {
        public string PlatformProviderID { get; set; }
        public string ShowPutInPrice { get; set; }
        public string ClickPutInPrice { get; set; }
        public string Key { get; set; }
        public string SecretKey { get; set; }
        public string CallbackSource { get; set; }
        public string IsRTB { get; set; }
    }
}
