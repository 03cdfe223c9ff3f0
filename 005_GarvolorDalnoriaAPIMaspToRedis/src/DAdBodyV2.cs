/*
 * Carries an ad body as string Id, AdId and Refresh values, Json and Xml text, and an integer
 * Command.
 */
namespace Garvolor.Dalnoria.API.MaspToRedis
{
    public class DAdBodyV2
    {
        public string Id { get; set; }
        public string AdId { get; set; }
        public string Refresh { get; set; }
        public string Json { get; set; }
        public string Xml { get; set; }
        public int Command { get; set; }
    }
}
