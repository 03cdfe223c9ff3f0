/*
 * An ad's coverage area as numbers, as 007 writes it into the Redis hash "adcoverage".
 */
using System;

namespace Garvolor.Dalnoria.API.Model.RedisModel
{
    [Serializable]
    public class AdCoverage
    {
        public int AId { get; set; }
        public double Lat { get; set; }
        public double Long { get; set; }
        public double MaxLat { get; set; }
        public double MaxLong { get; set; }
        public double MinLat { get; set; }
        public double MinLong { get; set; }
        public int Raidus { get; set; }
    }
}
