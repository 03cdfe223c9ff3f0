using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Garvolor.Dalnoria.API.MaspToRedis;
using Garvolor.Dalnoria.API.Model.RedisModel;
using Garvolor.Dalnoria.API.SqlserverToRedis;
using Garvolor.Dalnoria.API.SqlserverToRedis.Code;
using Garvolor.Framework.Cache;
using ServiceStack.Redis;
using Xunit;

namespace Garvolor.Tests.Program
{
    /// <summary>The monitor window (ToRedisFrm), its settings dialog and the Redis forms.</summary>
    public class MonitorTests
    {
        static RedisClient Redis() { return (RedisClient)RedisManager.GetClient(); }

        static int Sql(string sql)
        {
            using (var conn = new SqlConnection(Ui.MaspToRedisConn))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar() ?? 0);
            }
        }

        static void Queue(string id, string showPrice, int command)
        {
            new MaspToRedisDAL().AddAdPlatformProvider(new AdPlatformProvider
            {
                PlatformProviderID = id, ShowPutInPrice = showPrice, ClickPutInPrice = "2",
                Key = "k" + id, SecretKey = "s" + id, CallbackSource = "0", IsRTB = "0"
            }, (ECommand)command);
        }

        static string Field(string hash, string field)
        {
            using (var client = Redis())
            {
                byte[] value = client.HGet(hash, Encoding.UTF8.GetBytes(field));
                return value == null ? null : Encoding.UTF8.GetString(value);
            }
        }

        static bool Logged(ToRedisFrm frm, string list, string text)
        {
            return Ui.F<ListBox>(frm, list).Items.Cast<object>().Any(i => i.ToString().Contains(text));
        }

        static ToolStripButton Button(ToRedisFrm frm, string name) { return Ui.F<ToolStripButton>(frm, name); }

        /// <summary>Runs the body on a shown monitor window; its threads are stopped (and awaited) whatever happens.</summary>
        static void WithMonitor(Action<ToRedisFrm> body)
        {
            var frm = new ToRedisFrm();
            try
            {
                frm.Show();
                body(frm);
            }
            finally
            {
                StopAndWait(frm);
                frm.Dispose();
            }
        }

        static void StopAndWait(ToRedisFrm frm)
        {
            if (Button(frm, "btnStop").Enabled) Button(frm, "btnStop").PerformClick();
            var context = Ui.F<MContext>(frm, "objContext");
            Ui.WaitFor(() => context == null || context.ThreadCount == 0, "the threads to end");
        }

        [Fact]
        public void MainWindow_OpensWithFiveTabs_StartEnabled_StopDisabled()
        {
            Ui.Configure();
            using (var frm = new ToRedisFrm())
            {
                frm.Show();
                Application.DoEvents();
                Assert.Equal(5, Ui.F<TabControl>(frm, "tabControl1").TabPages.Count);
                foreach (TabPage page in Ui.F<TabControl>(frm, "tabControl1").TabPages)
                {
                    page.PerformLayout();
                    Control log = page.Controls.Cast<Control>().Single(c => c.Dock == DockStyle.Fill), errors = page.Controls.Cast<Control>().Single(c => c.Dock == DockStyle.Bottom);
                    Assert.True(log.Bottom <= errors.Top, page.Text + ": the log list ends above the error list");
                }
                Assert.True(Button(frm, "btnStart").Enabled);
                Assert.False(Button(frm, "btnStop").Enabled);
                Assert.True(Button(frm, "btnConfig").Enabled);
            }
        }

        [Fact]
        public void StartStop_CopiesAdPlatformProviderRowsIntoRedis_AndBacksThemUp()
        {
            Ui.Configure("AdSDKIsRun", "1", "AdIsRun", "1", "RedisQueueIsRun", "1", "RedisTimeIsRun", "1");
            Sql("DELETE FROM AdPlatformProvider");
            Sql("DELETE FROM AdPlatformProvider_bak");
            using (var client = Redis()) client.Del("adplatform");
            Queue("7", "0.5", 1);
            Queue("8", "0.7", 1);

            WithMonitor(frm =>
            {
                Button(frm, "btnStart").PerformClick();
                Assert.False(Button(frm, "btnStart").Enabled);
                Assert.True(Button(frm, "btnStop").Enabled);
                foreach (var thread in new[] { "m_objAdSDKThread", "m_objAdPlatformProvider", "m_objAdThread", "m_objRedisQueueThread", "m_objRedisTimeThread" })
                    Assert.NotNull(Ui.F<object>(frm, thread));

                Ui.WaitFor(() => Logged(frm, "lbAdPlatformProviderShow", "删除AdPlatformProvider表AdPlatformProviderID=8"), "rows 7 and 8 copied");
                Assert.Equal(0, Sql("SELECT COUNT(*) FROM AdPlatformProvider"));
                Assert.NotNull(Field("adplatform", "8"));
                var copied = ServiceStack.Text.JsonSerializer.DeserializeFromString<AdPlatformProvider>(Field("adplatform", "7"));
                Assert.Equal("7", copied.PlatformProviderID);
                Assert.Equal(0.5m, decimal.Parse(copied.ShowPutInPrice));
                Assert.Equal(2m, decimal.Parse(copied.ClickPutInPrice));
                Assert.Null(copied.Key);
                Assert.Equal(2, Sql("SELECT COUNT(*) FROM AdPlatformProvider_bak"));
                Assert.True(Logged(frm, "lbAdPlatformProviderShow", "添加 to Redis"));
                Assert.True(Logged(frm, "lbAdPlatformProviderShow", "删除AdPlatformProvider表AdPlatformProviderID=7"));

                Queue("7", "0.9", 1);
                Queue("8", "0", 0);
                Ui.WaitFor(() => Logged(frm, "lbAdPlatformProviderShow", "更新 to Redis") && Logged(frm, "lbAdPlatformProviderShow", "删除 to Redis"), "row 7 updated, row 8 deleted");
                Ui.WaitFor(() => Sql("SELECT COUNT(*) FROM AdPlatformProvider") == 0, "the queue emptied");
                Assert.Null(Field("adplatform", "8"));
                Assert.Equal(0.9m, decimal.Parse(ServiceStack.Text.JsonSerializer.DeserializeFromString<AdPlatformProvider>(Field("adplatform", "7")).ShowPutInPrice));
                Assert.Equal(3, Sql("SELECT COUNT(*) FROM AdPlatformProvider_bak"));

                StopAndWait(frm);
                Assert.True(Button(frm, "btnStart").Enabled);
                Assert.True(Button(frm, "btnConfig").Enabled);
                Assert.False(Button(frm, "btnStop").Enabled);
                Assert.Null(Ui.F<object>(frm, "m_objAdThread"));
            });
        }

        [Fact]
        public void SqlServerSavedInTheDialog_IsUsedByTheNextStart_ItsErrorIsLoggedUnderTheProgramsFolder()
        {
            // the shipped config's log settings; the program's folder is this test run's
            var shipped = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
            {
                ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlserverToRedis.exe.config")
            }, ConfigurationUserLevel.None).AppSettings.Settings["LogFilePath"];
            Ui.Configure("AdSDKIsRun", "1", "LogFilePath", shipped == null ? null : shipped.Value);
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, shipped == null ? "" : shipped.Value,
                "ErrorLog", "AdPlatformProvider", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            if (File.Exists(log)) File.Delete(log);
            Assert.Equal(Ui.MaspToRedisConn, ConfigurationManager.AppSettings["MaspToRedisConnStr"]);   // read before the dialog
            using (var dialog = new ConfigFrm())
            {
                dialog.Show();
                Ui.F<TextBox>(dialog, "txtMaspToRedisConnStr").Text = "Data Source=127.0.0.1,1;Initial Catalog=MaspToRedis;User ID=sa;Password=sa;Pooling=false;Connect Timeout=2";
                Ui.F<Button>(dialog, "btnOK").PerformClick();
            }
            WithMonitor(frm =>
            {
                Button(frm, "btnStart").PerformClick();
                Ui.WaitFor(() => Ui.F<ListBox>(frm, "lbAdPlatformProviderShowError").Items.Count > 0, "an error from the server saved in the dialog", 10);
            });
            Assert.True(File.Exists(log), log);
            Assert.Contains("获取查询广告平台商信息失败", File.ReadAllText(log));
        }

        [Fact]
        public void AutoRun_StartsOnLoad_AndClosingWhileRunningIsRefused()
        {
            Ui.Configure("IsAutoRun", "1", "AdSDKIsRun", "1");
            WithMonitor(frm =>
            {
                Assert.False(Button(frm, "btnStart").Enabled);
                Ui.WaitFor(() => Ui.F<MContext>(frm, "objContext").ThreadCount > 0, "the threads to start");
                Assert.Equal("运用程序正在运行，不允许关闭", Ui.MessageOf(frm.Close));
                Assert.False(frm.IsDisposed);
                Assert.True(frm.Visible);
                StopAndWait(frm);
                Assert.Null(Ui.MessageOf(frm.Close));
            });
        }

        [Fact]
        public void ConfigDialog_ShowsSettings_OkWritesThem_CancelWritesNothing()
        {
            Ui.Configure("ThreadSleep", "1234", "AdSDKIsRun", "1");
            using (var frm = new ConfigFrm())
            {
                frm.Show();
                Assert.Equal("1234", Ui.F<TextBox>(frm, "txtThreadSleep").Text);
                Assert.True(Ui.F<CheckBox>(frm, "ckAdSDKIsRun").Checked);
                Assert.False(Ui.F<CheckBox>(frm, "ckAdIsRun").Checked);
                Assert.Equal(Config.MASPBiz, Ui.F<TextBox>(frm, "txtMASPBiz").Text);

                Ui.F<TextBox>(frm, "txtThreadSleep").Text = "4321";
                Ui.F<Button>(frm, "btnCancel").PerformClick();
                Assert.Equal(1234, Config.ThreadSleep);

                Ui.F<CheckBox>(frm, "ckAdIsRun").Checked = true;
                Ui.F<Button>(frm, "btnOK").PerformClick();
            }
            Assert.Equal(4321, Config.ThreadSleep);
            Assert.Equal(1, Config.AdIsRun);
            var file = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).FilePath;
            Assert.Contains("<add key=\"ThreadSleep\" value=\"4321\" />", File.ReadAllText(file));
        }

        [Fact]
        public void ClearFrm_DeletesOnlyKeysStartingWithH()
        {
            Ui.Configure();
            using (var client = Redis())
            {
                client.Set("hkey1", Encoding.UTF8.GetBytes("1"));
                client.HSet("hhash1", Encoding.UTF8.GetBytes("f"), Encoding.UTF8.GetBytes("v"));
                client.Set("other1", Encoding.UTF8.GetBytes("1"));
                client.Set("ad:99:id", Encoding.UTF8.GetBytes("99"));
            }
            using (var frm = new ClearFrm())
            {
                frm.Show();
                Assert.Equal("数据已清除", Ui.MessageOf(Ui.F<Button>(frm, "button1").PerformClick));
            }
            using (var client = Redis())
            {
                Assert.Empty(client.SearchKeys("h*"));
                Assert.Single(client.SearchKeys("other1"));
                Assert.Single(client.SearchKeys("ad:99:id"));
            }
        }

        [Fact]
        public void TotalFrm_ListsKeysOfAPatternWithTheirValues()
        {
            Ui.Configure();
            using (var client = Redis())
            {
                client.Set("tt:s", Encoding.UTF8.GetBytes("v1"));
                client.HSet("tt:h", Encoding.UTF8.GetBytes("f1"), Encoding.UTF8.GetBytes("a1"));
                client.Set("zz:other", Encoding.UTF8.GetBytes("x"));
            }
            using (var frm = new TotalFrm())
            {
                frm.Show();
                Ui.F<TextBox>(frm, "txtKey").Text = "tt:*";
                Ui.F<Button>(frm, "button1").PerformClick();
                string result = Ui.F<TextBox>(frm, "txtResult").Text;
                Assert.Contains("tt:s = v1", result);
                Assert.Contains("tt:h (hash)", result);
                Assert.Contains("f1 = a1", result);
                Assert.DoesNotContain("zz:other", result);
            }
        }
    }
}
