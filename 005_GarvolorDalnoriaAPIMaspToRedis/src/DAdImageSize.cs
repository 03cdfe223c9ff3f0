/*
 * Pairs an ad space type with a size, both held as strings.
 */
namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdImageSize
    {
        public string AdSpaceType { get; set; }
        public string Size { get; set; }
    }
}
