using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garvolor.Tests
{
    /// <summary>
    /// Starts the real servers the tests need (redis-server, the SQL Server stand-in, the ad API stand-in)
    /// once per test run on free ports of 127.0.0.1, and points this test run's config at them.
    /// </summary>
    public static class TestServers
    {
        public const string AdApiKey = "testkey";
        public const string AdApiSecret = "testsecret";

        static readonly List<Process> started = new List<Process>();
        static readonly object gate = new object();
        static int redisPort, sqlPort, adApiPort;

        static TestServers()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) => StopAll();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => StopAll();
        }

        /// <summary>The project's root folder (the one holding Garvolor.sln).</summary>
        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Garvolor.sln"))) dir = dir.Parent;
                if (dir == null) throw new InvalidOperationException("Garvolor.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
                return dir.FullName;
            }
        }

        public static int RedisPort
        {
            get
            {
                lock (gate)
                {
                    if (redisPort == 0)
                        redisPort = Start("redis-server", p => "--port " + p + " --bind 127.0.0.1 --save \"\" --appendonly no");
                    return redisPort;
                }
            }
        }

        public static int SqlPort
        {
            get
            {
                lock (gate)
                {
                    if (sqlPort == 0)
                    {
                        string data = Path.Combine(Path.GetTempPath(), "garvolor-sql-" + Guid.NewGuid().ToString("N"));
                        Directory.CreateDirectory(data);
                        sqlPort = Start("python3", p => "\"" + Path.Combine(Root, "stubs", "sqlserver", "server.py") + "\" --port " + p + " --data \"" + data + "\"");
                    }
                    return sqlPort;
                }
            }
        }

        public static int AdApiPort
        {
            get
            {
                lock (gate)
                {
                    if (adApiPort == 0)
                        adApiPort = Start("python3", p => "\"" + Path.Combine(Root, "stubs", "adapi", "server.py") + "\" --port " + p + " --platform " + AdApiKey + ":" + AdApiSecret);
                    return adApiPort;
                }
            }
        }

        /// <summary>A SqlClient connection string to one catalog of the SQL Server stand-in.</summary>
        public static string SqlConn(string catalog)
        {
            return "Data Source=127.0.0.1," + SqlPort + ";Initial Catalog=" + catalog + ";User ID=sa;Password=sa;Pooling=false";
        }

        /// <summary>Points the connection string MASPBiz at the stand-in, again whenever the config read anew lacks it.</summary>
        public static void UseMASPBiz()
        {
            var cs = ConfigurationManager.ConnectionStrings["MASPBiz"];
            if (cs == null || cs.ConnectionString != SqlConn("MASPBiz")) SetConnectionString("MASPBiz", SqlConn("MASPBiz"));
        }

        /// <summary>Writes an appSetting into this test run's config file and makes ConfigurationManager read it anew.</summary>
        public static void SetAppSetting(string key, string value)
        {
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cfg.AppSettings.Settings.Remove(key);
            cfg.AppSettings.Settings.Add(key, value);
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            ForgetCachedConfig();
        }

        /// <summary>Writes a connection string into this test run's config file and makes ConfigurationManager read it anew.</summary>
        public static void SetConnectionString(string name, string value)
        {
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            cfg.ConnectionStrings.ConnectionStrings.Remove(name);
            cfg.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(name, value, "System.Data.SqlClient"));
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
            ForgetCachedConfig();
        }

        /// <summary>
        /// Mono's ConfigurationManager takes RefreshSection only once, and Mono's System.Web puts its own configuration
        /// system in place when an HttpContext is first made: put the program's configuration system back, without its
        /// cached file, so the next read loads the file.
        /// </summary>
        public static void ForgetCachedConfig()
        {
            var field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            var client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            if (field != null && client != null) field.SetValue(null, Activator.CreateInstance(client, true));
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static int Start(string file, Func<int, string> args)
        {
            int port = FreePort();
            var psi = new ProcessStartInfo(file, args(port)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            var p = Process.Start(psi);
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine(file + ": " + e.Data); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            started.Add(p);
            var until = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < until)
            {
                if (p.HasExited) throw new InvalidOperationException(file + " " + psi.Arguments + " exited with " + p.ExitCode);
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return port; } }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException(file + " did not listen on " + port);
        }

        static void StopAll()
        {
            lock (gate)
            {
                foreach (var p in started)
                {
                    try { if (!p.HasExited) p.Kill(); } catch { }
                }
                started.Clear();
            }
        }
    }
}
