using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Garvolor.Tests.Oss
{
    /// <summary>
    /// A mail server for one test on 127.0.0.1: speaks enough SMTP (EHLO, AUTH LOGIN/PLAIN, MAIL, RCPT, DATA)
    /// for SmtpClient and keeps what each session sent.
    /// </summary>
    public sealed class SmtpSink : IDisposable
    {
        public sealed class Mail { public string User, Password, From, Data; public List<string> To = new List<string>(); }

        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<Mail> Mails = new List<Mail>();
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public SmtpSink()
        {
            listener.Start();
            new Thread(() => { try { while (true) Serve(listener.AcceptTcpClient()); } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                var s = client.GetStream();
                var r = new StreamReader(s, Encoding.ASCII);
                var w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                var m = new Mail();
                Func<string, string> b64 = x => Encoding.UTF8.GetString(Convert.FromBase64String(x));
                w.WriteLine("220 sink");
                for (string line; (line = r.ReadLine()) != null;)
                {
                    string cmd = line.ToUpperInvariant();
                    if (cmd.StartsWith("EHLO")) { w.WriteLine("250-sink"); w.WriteLine("250 AUTH LOGIN PLAIN"); }
                    else if (cmd.StartsWith("AUTH LOGIN"))
                    {
                        w.WriteLine("334 VXNlcm5hbWU6"); m.User = b64(r.ReadLine());
                        w.WriteLine("334 UGFzc3dvcmQ6"); m.Password = b64(r.ReadLine());
                        w.WriteLine("235 ok");
                    }
                    else if (cmd.StartsWith("AUTH PLAIN"))
                    {
                        string arg = line.Length > 11 ? line.Substring(11) : null;
                        if (arg == null) { w.WriteLine("334 "); arg = r.ReadLine(); }
                        var parts = b64(arg).Split('\0'); m.User = parts[1]; m.Password = parts[2];
                        w.WriteLine("235 ok");
                    }
                    else if (cmd.StartsWith("MAIL FROM:")) { m.From = line.Substring(10).Trim(' ', '<', '>'); w.WriteLine("250 ok"); }
                    else if (cmd.StartsWith("RCPT TO:")) { m.To.Add(line.Substring(8).Trim(' ', '<', '>')); w.WriteLine("250 ok"); }
                    else if (cmd == "DATA")
                    {
                        w.WriteLine("354 go");
                        var data = new StringBuilder();
                        for (string d; (d = r.ReadLine()) != null && d != ".";) data.Append(d.StartsWith("..") ? d.Substring(1) : d).Append("\r\n");
                        m.Data = data.ToString();
                        lock (Mails) Mails.Add(m);
                        m = new Mail { User = m.User, Password = m.Password };
                        w.WriteLine("250 queued");
                    }
                    else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 ok");
                }
            }
        }

        /// <summary>The subject of a sent mail, its encoded words decoded.</summary>
        public static string Subject(Mail m)
        {
            var h = Regex.Match(m.Data, @"^Subject: (.*(\r\n[ \t].*)*)", RegexOptions.Multiline).Groups[1].Value.Replace("\r\n", "");
            return Regex.Replace(h, @"=\?utf-8\?([BQ])\?([^?]*)\?=\s*", x => Encoding.UTF8.GetString(x.Groups[1].Value.ToUpperInvariant() == "B"
                ? Convert.FromBase64String(x.Groups[2].Value) : QBytes(x.Groups[2].Value)), RegexOptions.IgnoreCase).Trim();
        }

        /// <summary>The body of a sent mail, decoded.</summary>
        public static string Body(Mail m)
        {
            int i = m.Data.IndexOf("\r\n\r\n");
            string body = m.Data.Substring(i + 4).Replace("\r\n", "");
            return Regex.IsMatch(m.Data.Substring(0, i), "Content-Transfer-Encoding: base64", RegexOptions.IgnoreCase)
                ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : m.Data.Substring(i + 4);
        }

        static byte[] QBytes(string q)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < q.Length; i++)
            {
                if (q[i] == '=') { bytes.Add(Convert.ToByte(q.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.Add((byte)(q[i] == '_' ? ' ' : q[i]));
            }
            return bytes.ToArray();
        }

        public void Dispose() { listener.Stop(); }
    }
}
