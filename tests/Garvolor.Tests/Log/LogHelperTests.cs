using System;
using System.IO;
using System.Linq;
using Garvolor.Framework.Log;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;

namespace Garvolor.Tests.Log
{
    /// <summary>File log (LogHelper, paths joined with "\\": needs MONO_IOMAP=all under Mono) and the log4net wrapper.</summary>
    public class LogHelperTests : IDisposable
    {
        string logDir;

        string NewLogDir()
        {
            logDir = Path.Combine(Path.GetTempPath(), "garvolor-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logDir);
            TestServers.SetAppSetting("LogFilePath", logDir);
            return logDir;
        }

        public void Dispose()
        {
            if (logDir != null && Directory.Exists(logDir)) Directory.Delete(logDir, true);
        }

        static string Today { get { return DateTime.Now.ToString("yyyyMMdd") + ".txt"; } }

        [Theory]
        [InlineData("ErrorLog", "AdPlatformProvider", "ErrorLog/AdPlatformProvider")]
        [InlineData("Info", null, "Info")]
        [InlineData(null, null, "ErrorLog")]
        public void WriteLogAppendsToTheDaysFileUnderDirAndSubdir(string dir, string subDir, string expected)
        {
            string root = NewLogDir();
            string[] sub = subDir == null ? new string[0] : new[] { subDir };
            LogHelper.WriteLog("first", dir, sub);
            LogHelper.WriteLog("second", dir, sub);

            string file = Path.Combine(root, expected, Today);
            Assert.True(File.Exists(file), file + " missing; found: " + string.Join(", ", Directory.GetFileSystemEntries(root, "*", SearchOption.AllDirectories)));
            Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(file));
        }

        [Fact]
        public void WriteLogBySizeMovesTheDaysFileAsideOnceItReachesLogFileSize()
        {
            string root = NewLogDir();
            TestServers.SetAppSetting("LogFileSize", "20");
            try
            {
                LogHelper.WriteLogBySize("0123456789", "Size", "Sub");   // 11-12 bytes: below the limit
                LogHelper.WriteLogBySize("abcdefghij", "Size", "Sub");   // appended: now over 20
                LogHelper.WriteLogBySize("klmnopqrst", "Size", "Sub");   // the full file is moved aside first

                string dir = Path.Combine(root, "Size", "Sub");
                Assert.Equal(new[] { "klmnopqrst" }, File.ReadAllLines(Path.Combine(dir, Today)));
                var moved = Directory.GetFiles(dir).Where(f => Path.GetFileName(f) != Today).ToList();
                Assert.Single(moved);
                Assert.StartsWith(DateTime.Now.ToString("yyyyMMdd") + "_", Path.GetFileName(moved[0]));
                Assert.Equal(new[] { "0123456789", "abcdefghij" }, File.ReadAllLines(moved[0]));
            }
            finally
            {
                TestServers.SetAppSetting("LogFileSize", "1048576");
            }
        }

        [Fact]
        public void Log4netHelperWritesInfoToLogInfoAndErrorToLogError()
        {
            var repo = (Hierarchy)LogManager.GetRepository(typeof(LogHelperTests).Assembly);
            var info = new MemoryAppender();
            var error = new MemoryAppender();
            ((Logger)repo.GetLogger("LogInfo")).AddAppender(info);
            ((Logger)repo.GetLogger("LogError")).AddAppender(error);
            repo.Configured = true;
            try
            {
                Log4netHelper.Info("ad 7 shown");
                Log4netHelper.Error("ad 7 failed");

                Assert.Equal(new[] { "ad 7 shown" }, info.GetEvents().Select(e => e.RenderedMessage));
                Assert.Equal(new[] { "ad 7 failed" }, error.GetEvents().Select(e => e.RenderedMessage));
            }
            finally
            {
                ((Logger)repo.GetLogger("LogInfo")).RemoveAppender(info);
                ((Logger)repo.GetLogger("LogError")).RemoveAppender(error);
            }
        }
    }
}
