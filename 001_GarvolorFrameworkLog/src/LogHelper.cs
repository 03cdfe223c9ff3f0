/*
 * Appends text messages to daily files named yyyyMMdd.txt in a folder tree under a configurable
 * root. Both write methods build the path the same way: the root, a first-level folder, an
 * optional second-level folder, then the date file, creating any missing folders on the way.
 * WriteLogBySize also moves the current day's file aside once it reaches LogFileSize, so the next
 * write starts a new file. Any exception is caught and dropped, so callers never see a failure.
 */
using System;
using System.IO;

namespace Garvolor.Framework.Log
{
    /// <summary>
    /// 日志帮助类，负责打印消息到日志文件
    /// </summary>
    public class LogHelper
    {
        #region 属性
        /// <summary>
        /// 日志文件的大小
        /// </summary>
        public static long LogFileSize
        {
            get
            {
                // The default is 1048576 bytes (1 MiB). A "LogFileSize" app setting overrides it
                // and is read again on each access. A non-numeric value makes Convert.ToInt64
                // throw, and the write method's catch swallows that.
                long size = 1048576;//默认为1M               
                if (System.Configuration.ConfigurationManager.AppSettings["LogFileSize"] != null)
                {
                    size = System.Convert.ToInt64(System.Configuration.ConfigurationManager.AppSettings["LogFileSize"].ToString());
                }
                return size;

            }
        }

        /// <summary>
        /// 日志文件的路径
        /// </summary>
        public static string LogFilePath
        {
            get
            {
                //应用程序域的默认路径
                string path = AppDomain.CurrentDomain.BaseDirectory;//为了保证肯定是一个目录名最后不用加“\”
                // Without a "LogFilePath" setting the application base directory is used. Callers
                // append the "\\" separator themselves.
                if (System.Configuration.ConfigurationManager.AppSettings["LogFilePath"] != null)
                {
                    path = System.Configuration.ConfigurationManager.AppSettings["LogFilePath"].ToString();
                }
                return path;

            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 写入日志不判断大小
        /// </summary>
        /// <param name="sMsg">日志的消息</param>
        /// <param name="sDir">一级目录</param>
        /// <param name="subDir">二级目录</param>
        public static void WriteLog(string sMsg, string sDir, params string[] subDir)
        {
            string path;
            DateTime date = DateTime.Now;
            try
            {
                //如果没有文件夹，表示只有一级目录
                if (string.IsNullOrEmpty(sDir))
                {
                    // A null or empty first-level folder falls back to "ErrorLog".
                    sDir = "ErrorLog";
                }
                path = LogFilePath + "\\" + sDir;

                //如果一级目录不存在，创建
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Only the first element of subDir is used. For example, WriteLog("x", "Order",
                // "Pay", "Extra") writes to root\Order\Pay\yyyyMMdd.txt.
                if (subDir != null && subDir.Length > 0)
                {
                    path = path + "\\" + subDir[0];
                }
                //如果二级目录不存在，创建
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                //文件名按 “日期.txt”格式命名
                path = path + "\\" + date.ToString("yyyyMMdd") + ".txt";


                //锁定方法，防止多线程访问，发生文件读写错误
                lock (String.Empty)
                { //以读写方式打开指定文件，如果文件不存在则新建该文件
                    // Passing true for append creates the file if it is missing and otherwise adds
                    // to its end.
                    using (StreamWriter writer = new StreamWriter(path, true))
                    { //将sMsg输出至文件
                        writer.WriteLine(sMsg);
                        writer.Close();
                    }
                }
            }
            catch (Exception err)
            { err.Message.ToString(); }
        }


        /// <summary>
        /// 写入日志文件
        /// </summary>
        /// <param name="sMsg">日志的消息</param>
        /// <param name="sDir">一级目录</param>
        /// <param name="subDir">二级目录</param>
        public static void WriteLogBySize(string sMsg, string sDir, params string[] subDir)
        {
            string path;
            DateTime date = DateTime.Now;
            try
            {
                //如果没有文件夹，表示只有一级目录
                if (string.IsNullOrEmpty(sDir))
                {
                    sDir = "ErrorLog";
                }
                path = LogFilePath + "\\" + sDir;

                //如果一级目录不存在，创建
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                if (subDir != null && subDir.Length > 0)
                {
                    path = path + "\\" + subDir[0];
                }
                //如果二级目录不存在，创建
                string subPath = path;//保存子文件夹路径
                // subPath keeps the folder without the file name, so a rotated file stays beside
                // the current one.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                //文件名按 “日期.txt”格式命名
                path = path + "\\" + date.ToString("yyyyMMdd") + ".txt";

                //锁定方法，防止多线程访问，发生文件读写错误
                lock (String.Empty)
                {

                    Random rand = new Random();
                    FileInfo file = new FileInfo(path);
                    //如果文件存在且文件大于限定大小，将文件重命名为当前时间。   
                    if (file.Exists)
                    {
                        long length = file.Length;
                        file = null;
                        // The size is checked before writing, so a file can pass the limit by one
                        // message. With the default limit, a file of exactly 1048576 bytes is
                        // moved.
                        if (length >= LogFileSize)
                        {
                            // Hour, minute, second and millisecond are joined without padding. For
                            // example, 9:05:07.042 with a random value of 1234 gives
                            // yyyyMMdd_957421234.txt. Next(1000, 9999) yields 1000 to 9998.
                            string newPath = subPath + "\\" + date.ToString("yyyyMMdd") + "_" + date.Hour + date.Minute
                                + date.Second + date.Millisecond + rand.Next(1000, 9999) + ".txt";
                            // If newPath already exists, File.Move throws and the catch ends the
                            // call without writing the message.
                            File.Move(path, newPath);
                        }
                    }

                    //以读写方式打开指定文件，如果文件不存在则新建该文件
                    using (StreamWriter writer = new StreamWriter(path, true))
                    {
                        //将sMsg输出至文件
                        writer.WriteLine(sMsg);
                        writer.Close();
                    }
                }
            }
            catch (Exception err)
            { err.Message.ToString(); }
        }
        #endregion
    }
}
