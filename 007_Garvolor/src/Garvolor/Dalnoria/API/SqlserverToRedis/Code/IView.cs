/*
 * Sink for debug text. Each channel (AD, AdSDK, Redis queue, Redis time and ad platform provider)
 * has one method for normal output and one for errors.
 */
namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public interface IView
    {
        void ADShow(string sDebug);

        void ADShowError(string sDebug);

        void AdSDKShow(string sDebug);

        void AdSDKShowError(string sDebug);

        void RedisQueueShow(string sDebug);

        void RedisQueueShowError(string sDebug);

        void RedisTimeShow(string sDebug);

        void RedisTimeShowError(string sDebug);

        void AdPlatformProviderShow(string sDebug);

        void AdPlatformProviderShowError(string sDebug);
    }
}
