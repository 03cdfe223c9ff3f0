/*
 * Reports an error message by writing it to the XTrace log and emailing it over SMTP. The
 * recipient, server, sender and DES-encrypted sender password all come from appSettings. The
 * subject names the subsystem and appends the optional EmailTitleVersion setting. Thread-abort
 * messages are dropped before any logging, and a failure in either the logging or the mailing step
 * is swallowed.
 */
using System;
using System.Linq;
using NewLife.Log;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    /// <summary>
    /// 系统异常提示，写入日志和发送邮件
    /// </summary>
    public class ExceptionLogSendMail
    {
        /// <summary>
        /// 写入异常日志并且发送邮件
        /// </summary>
        /// <param name="iErrorMsg"></param>
        public static void WriteExceptionLogAndSendMail(OssEnum.Log log, string iErrorMsg)
        {
            string subject = string.Empty;
            string EmailVersion = string.Empty;
            
                // A missing EmailTitleVersion key leaves the subject suffix empty.
                if(System.Configuration.ConfigurationManager.AppSettings["EmailTitleVersion"]==null)
                {
                    EmailVersion="";
                }
            else{
                EmailVersion=System.Configuration.ConfigurationManager.AppSettings["EmailTitleVersion"];
            }
            switch(log)
            {
                case OssEnum.Log.OSS:
                    subject = "OSS-系统异常错误"+EmailVersion;
                    break;
                case OssEnum.Log.MAS:
                    subject = "MAS-系统异常错误"+EmailVersion;
                    break;
                case OssEnum.Log.ASS:
                    subject = "ASS-系统异常错误"+EmailVersion;
                    break;
                // An unrecognized subsystem gets a bare subject without the version suffix.
                default:
                    subject = "系统异常错误";
                    break;
            }
            
            // A message containing the ThreadAbortException type name anywhere in its text is
            // dropped, with neither a log line nor a mail.
            if(iErrorMsg.Contains("System.Threading.ThreadAbortException"))
            {
                return;
            }
            // The client IP is appended on a new line, so both the log and the mail show the
            // request's origin.
            iErrorMsg = iErrorMsg + "\r\n" +IPHelper.ClientIP;
            //写入日志
            try
            {
                // A logging failure is ignored, so the mail is still attempted.
                XTrace.WriteLine(iErrorMsg);
            }
            catch (Exception e)
            {
            }
            //发送邮件，添加邮件接收者配置
            try
            {
                string toMailAddress = string.Empty;
                try
                {
                    //配置你要发送到的email地址
                 if(System.Configuration.ConfigurationManager.AppSettings["ErrExEmailTo"]==null)
                    {
                     toMailAddress = string.Empty;
                    }
                    else{
                     toMailAddress =System.Configuration.ConfigurationManager.AppSettings["ErrExEmailTo"].ToString();
                    } 
                }
                catch (Exception ex)
                {
                    toMailAddress = string.Empty;
                }
                //没有配置则发送给测试人员
                if (string.IsNullOrEmpty(toMailAddress))
                {
                    // This fixed fallback recipient is used when ErrExEmailTo is absent, empty, or
                    // cannot be read.
                    toMailAddress = "tester@mailhost.example";
                }
                string sSmtpServer = System.Configuration.ConfigurationManager.AppSettings["SmtpServer"];
                string sEmailFrom = System.Configuration.ConfigurationManager.AppSettings["EmailFrom"];
                //邮箱密码
                string sEmailFromPwd = System.Configuration.ConfigurationManager.AppSettings["EmailFromPwd"];
                // The configured sender password is stored DES-encrypted and is decrypted with
                // EncryptMan before the SMTP call.
                sEmailFromPwd = EncryptMan.DESDecrypt(sEmailFromPwd);
                //发送邮件
                MailHelper.SendSmtpMail(sSmtpServer, sEmailFrom, sEmailFromPwd, toMailAddress, subject, iErrorMsg);
            }
            catch (Exception e)
            {
                //默认不处理
            }
        }
    }
}
