/*
 * Contract for a view that holds API statistics as strings. It has paired getters and setters for
 * the request, show, click and failure counts and for the request result. It also has setters for
 * the callback result and for the request, callback, report and click URLs, plus a getter named
 * IGetFor.
 */
namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public interface IApiView
    {
        string IGetRequestNum();

        void IRequestNum(string sValue);

        string IGetShowNum();

        void IShowNum(string sValue);

        string IGetClickNum();

        void IClickNum(string sValue);

        string IGetFail();

        void IFail(string sValue);

        void IRequestResult(string sValue);

        string IGetRequestResult();

        void ICallBackResult(string sValue);

        string IGetFor();

        void IRequestUrl(string sValue);

        void ICallbackUrl(string sValue);

        void IReportUrl(string sValue);

        void IClickUrl(string sValue);
    }
}
