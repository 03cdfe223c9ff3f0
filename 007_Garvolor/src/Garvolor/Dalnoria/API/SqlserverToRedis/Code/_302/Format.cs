/*
 * The output formats json and xml for code in the _302 namespace.
 */
namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code._302
{
    public enum Format
    {
        json,
        xml
    }
}
