/*
 * Ad record with integer Id, ClickEffect and AdSpaceType, a list of AdType codes, Json and Xml
 * text, and OrderIndex.
 */
using System.Collections.Generic;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DspAd
    {
        public int ClickEffect { get; set; }
        public List<int> AdType { get; set; }
        public int AdSpaceType { get; set; }
        public int Id { get; set; }
        public string Json { get; set; }
        public string Xml { get; set; }
        public int OrderIndex { get; set; }
    }
}
