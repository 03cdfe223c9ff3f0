using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using Garvolor.Dalnoria.OSS.Business.BLL;

namespace Garvolor.Tests.Oss
{
    /// <summary>
    /// The web site's part for the OSS business classes: the MASPBiz connection string, and a request from a
    /// client address with its ASP.NET session, holding the signed-in user under Session["OSSUser"] when given.
    /// </summary>
    static class OssHost
    {
        static string Conn { get { return TestServers.SqlConn("MASPBiz"); } }

        public static void Init()
        {
            TestServers.ForgetCachedConfig();
            TestServers.UseMASPBiz();
        }

        /// <summary>Makes HttpContext.Current a request from clientIP with a new session, signed in as user if given.</summary>
        public static HttpContext Request(string clientIP, UserSessionInfo user = null)
        {
            Init();
            var context = new HttpContext(new Worker(clientIP));
            TestServers.ForgetCachedConfig();
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(Guid.NewGuid().ToString("N"),
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            if (user != null) LogOnUtilities.SetUserSession(user);
            return context;
        }

        public static UserSessionInfo User(long id, string account)
        {
            return new UserSessionInfo { UserID = id, LoginAccount = account, UserName = account + "-name" };
        }

        /// <summary>The first row of a query on MASPBiz (parameters @p0, @p1, ...), or null.</summary>
        public static object[] Row(string sql, params object[] args)
        {
            var t = Rows(sql, args);
            return t.Rows.Count == 0 ? null : t.Rows[0].ItemArray;
        }

        public static DataTable Rows(string sql, params object[] args)
        {
            Init();
            using (var c = new SqlConnection(Conn))
            using (var cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                var t = new DataTable();
                new SqlDataAdapter(cmd).Fill(t);
                return t;
            }
        }

        /// <summary>What the web server tells ASP.NET about a request: here only the client's address matters.</summary>
        sealed class Worker : HttpWorkerRequest
        {
            readonly string ip;
            public Worker(string ip) { this.ip = ip; }
            public override string GetRemoteAddress() { return ip; }
            public override int GetRemotePort() { return 50000; }
            public override string GetLocalAddress() { return "127.0.0.1"; }
            public override int GetLocalPort() { return 80; }
            public override string GetHttpVerbName() { return "GET"; }
            public override string GetHttpVersion() { return "HTTP/1.1"; }
            public override string GetUriPath() { return "/"; }
            public override string GetRawUrl() { return "/"; }
            public override string GetQueryString() { return ""; }
            public override void SendStatus(int statusCode, string statusDescription) { }
            public override void SendKnownResponseHeader(int index, string value) { }
            public override void SendUnknownResponseHeader(string name, string value) { }
            public override void SendResponseFromMemory(byte[] data, int length) { }
            public override void SendResponseFromFile(string filename, long offset, long length) { }
            public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
            public override void FlushResponse(bool finalFlush) { }
            public override void EndOfRequest() { }
        }
    }

    /// <summary>Ends the request a test made, so the next test on this thread starts outside it.</summary>
    public abstract class OssTest : IDisposable
    {
        public void Dispose() { HttpContext.Current = null; }
    }
}
