/*
 * One platform price row: an integer ID and type codes, a decimal AdPlatformPrice, and PriceDate
 * held as a string.
 */
namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdPlatformPrice
    {
        public int ID { get; set; }
        public int ADPlatformProviderID { get; set; }
        public int Client { get; set; }
        public int DeviceType { get; set; }
        public int AdSpaceType { get; set; }
        public int PayMode { get; set; }
        public decimal AdPlatformPrice { get; set; }
        public string PriceDate { get; set; }
    }
}
