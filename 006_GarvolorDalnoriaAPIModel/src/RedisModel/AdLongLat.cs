/*
 * An ad's coverage area as read from SQL Server (text columns); 005 DAdLongLat derives from it,
 * 007 turns it into AdCoverage.
 */
using System;

namespace Garvolor.Dalnoria.API.Model.RedisModel
{
    [Serializable]
    public class AdLongLat
    {
        public int AdID { get; set; }
        public string Lat { get; set; }
        public string Long { get; set; }
        public string MaxLat { get; set; }
        public string MaxLong { get; set; }
        public string MinLat { get; set; }
        public string MinLong { get; set; }
        public string Raidus { get; set; }
    }
}
