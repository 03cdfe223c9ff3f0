/*
 * Read-only string counters, plus IValue, which takes a value together with a code.
 */
namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public interface ITanxView
    {
        string IRequestNum();

        string IShowNum();

        string IClickNum();

        string IWinNum();

        string IGetFail();

        string IGetFor();

        void IValue(string sValue,string sCode);

    }
}
