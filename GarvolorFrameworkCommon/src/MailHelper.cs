using System.Net;
using System.Net.Mail;
using System.Text;

namespace Garvolor.Framework.Common
{
    public static class MailHelper
    {
        /// <summary>
        /// 通过 SMTP 服务器发送 HTML 邮件
        /// </summary>
        /// <param name="smtpServer">服务器，可带端口（host:port）</param>
        public static void SendSmtpMail(string smtpServer, string from, string password, string to, string subject, string body)
        {
            string host = smtpServer;
            int port = 25;
            int colon = smtpServer.LastIndexOf(':');
            if (colon > 0)
            {
                host = smtpServer.Substring(0, colon);
                port = int.Parse(smtpServer.Substring(colon + 1));
            }
            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress(from);
                foreach (string address in to.Split(new[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                    message.To.Add(address.Trim());
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = true;
                message.SubjectEncoding = Encoding.UTF8;
                message.BodyEncoding = Encoding.UTF8;
                SmtpClient client = new SmtpClient(host, port);
                client.Credentials = new NetworkCredential(from, password);
                client.Send(message);
            }
        }
    }
}
