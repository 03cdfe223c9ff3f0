/*
 * An ad SDK version of a platform provider and client; 005 DSdkVersionInfo derives from it.
 */
using System;

namespace Garvolor.Dalnoria.API.Model.RedisModel
{
    [Serializable]
    public class SdkVersionInfo
    {
        public int ADPlatformProviderID { get; set; }
        public int Client { get; set; }
        public string SDKVersionNumber { get; set; }
        public string InteractiveMode { get; set; }
        public int IsEnabled { get; set; }
    }
}
