using System;
using System.Windows.Forms;

namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    static class Program
    {
        /// <summary>
        /// 程序入口：无参数打开监控主窗体 ToRedisFrm；参数 TestApiFrm / TanxFrm / ClearFrm 打开对应窗体
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form frm;
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "TestApiFrm": frm = new TestApiFrm(); break;
                case "TanxFrm": frm = new TanxFrm(); break;
                case "ClearFrm": frm = new ClearFrm(); break;
                default: frm = new ToRedisFrm(); break;
            }
            Application.Run(frm);
        }
    }
}
