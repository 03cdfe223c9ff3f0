/*
 * Flat record of an order's settings. It holds an OrderID key, put-in start and end times kept as
 * strings rather than DateTime, and price figures as decimals. It also holds integer codes and
 * counters such as ShowFre, ClkFre and their day variants. DspOrder derives from it.
 */
namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdOrder
    {
        public string OrderID { get; set; }
        public string PutInStartTime { get; set; }
        public string PutInEndTime { get; set; }
        public decimal OrderPrice { get; set; }
        public int PayModelType { get; set; }
        public int PutInModeType { get; set; }
        public string PlatformProviderList { get; set; }
        public int AdvertiserId { get; set; }
        public int Command { get; set; }
        public int ShowFre { get; set; }
        public string SelectAppType { get; set; }
        public int OrderIndex { get; set; }
        public int ShowFreDay { get; set; }
        public int ClkFre { get; set; }
        public int ClkFreDay { get; set; }
        public int IsDsp { get; set; }
        public decimal MaxPrice { get; set; }
        public decimal AvgPrice { get; set; }
        public int Algo { get; set; }
    }
}
