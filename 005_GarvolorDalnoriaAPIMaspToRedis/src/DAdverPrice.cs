/*
 * Per-advertiser prices: six decimal values, CPM and CPC for each of Banner, Insert and Full, plus
 * an integer Command.
 */
using System;

namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdverPrice
    {
        public Int32 AdvertiserID { get; set; }
        public decimal CPM_Banner { get; set; }
        public decimal CPM_Insert { get; set; }
        public decimal CPM_Full { get; set; }
        public decimal CPC_Banner { get; set; }
        public decimal CPC_Insert { get; set; }
        public decimal CPC_Full { get; set; }
        public int Command { get; set; }
    }
}
