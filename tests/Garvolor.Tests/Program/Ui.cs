using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Garvolor.Tests.Program
{
    /// <summary>Drives the program's forms in a test: its settings, its private controls, the message loop, message boxes.</summary>
    static class Ui
    {
        public static readonly string LogDir = Path.Combine(Path.GetTempPath(), "garvolor-log-" + Guid.NewGuid().ToString("N"));

        /// <summary>The MaspToRedis catalog of the SQL Server stand-in.</summary>
        public static string MaspToRedisConn { get { return TestServers.SqlConn("MaspToRedis"); } }

        public static string Api3Url { get { return "http://127.0.0.1:" + TestServers.AdApiPort + "/api3/"; } }
        public static string ApiUrl { get { return "http://127.0.0.1:" + TestServers.AdApiPort + "/api/"; } }

        /// <summary>Points the program's settings at the test servers, every monitor thread off, then applies the overrides (key, value, ...; a null value removes the key).</summary>
        public static void Configure(params string[] overrides)
        {
            string redis = "127.0.0.1:" + TestServers.RedisPort;
            var settings = new Dictionary<string, string>
            {
                { "IsAutoRun", "0" }, { "AdIsRun", "0" }, { "AdSDKIsRun", "0" }, { "RedisQueueIsRun", "0" }, { "RedisTimeIsRun", "0" },
                { "ThreadSleep", "200" }, { "QueueThreadSleep", "200" }, { "TopNum", "100" }, { "DiffShowNum", "100" }, { "DiffClickNum", "10" },
                { "UpdateRedisTime", "03:00" }, { "PutInStartTimeDiff", "10" },
                { "MaspToRedisConnStr", MaspToRedisConn },
                { "Key", TestServers.AdApiKey }, { "SecretKey", TestServers.AdApiSecret },
                { "Api3Url", Api3Url }, { "ApiUrl", ApiUrl }, { "TanxUrl", "http://127.0.0.1:" + TestServers.AdApiPort + "/tanx" },
                { "LogFilePath", LogDir }, { "RedisWriteServerList", redis }, { "RedisReadServerList", redis },
            };
            for (int i = 0; i + 1 < overrides.Length; i += 2) settings[overrides[i]] = overrides[i + 1];
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (var kv in settings)
            {
                cfg.AppSettings.Settings.Remove(kv.Key);
                if (kv.Value != null) cfg.AppSettings.Settings.Add(kv.Key, kv.Value);
            }
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            TestServers.ForgetCachedConfig();
        }

        /// <summary>A private field of a form (its controls, its threads).</summary>
        public static T F<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        /// <summary>Runs the message loop (the threads Invoke into the form) until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, string what, int seconds = 30)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("waited " + seconds + " s for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs the action, closes the message box it shows and returns the box's text (null when none).</summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "MessageBoxForm") continue;
                    text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    timer.Stop();
                    form.Close();
                    return;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return text;
        }
    }
}
