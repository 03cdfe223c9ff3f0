/*
 * The targeting tags of an ad (005 DAd.Tags), built from its order and turned into the
 * "Name:value" tag string that 005 stores and 007 writes into Redis sets.
 */
using System;
using System.Collections.Generic;

namespace Garvolor.Dalnoria.API.Model
{
    [Serializable]
    public class Tags
    {
        public List<int> AdType { get; set; }
        public List<string> Area { get; set; }
        public List<int> MobileNetWorkType { get; set; }
        public List<int> NewWorkType { get; set; }
        public List<int> PutInPlatformType { get; set; }
        public List<int> SexSectionType { get; set; }
        public int AdSpaceType { get; set; }
        public List<int> DeviceType { get; set; }
        public List<int> Sex { get; set; }
        public int ClickEffect { get; set; }
        public List<int> AppType { get; set; }
        public List<int> AppID { get; set; }
        public List<string> Size { get; set; }
    }
}
