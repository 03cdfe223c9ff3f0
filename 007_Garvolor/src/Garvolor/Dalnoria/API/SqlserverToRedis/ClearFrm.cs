/*
 * Deletes from Redis every key whose name starts with h when the form's one button is clicked,
 * then tells the user the data has been cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Garvolor.Framework.Cache;
using ServiceStack.Redis;

namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    public partial class ClearFrm : Form
    {
        public ClearFrm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The as cast yields null if GetClient returns some other client type. The using block
            // disposes the client before the message box is shown.
            using (RedisClient client = RedisManager.GetClient() as RedisClient)  
            {
                // SearchKeys takes a glob pattern, so h* matches every key whose name begins with
                // h. On an empty result the loop is skipped and the message still appears.
                List<string> namespaces = client.SearchKeys("h*");
                string key;
                int statu;
                foreach (var name in namespaces)
                {
                    key = get_uft8(name);
                    statu = client.Del(key);
                }
            }
            MessageBox.Show("数据已清除");
        }

        /// <summary>
        /// Encodes the string to UTF-8 and decodes it again. A well-formed string comes back equal,
        /// while an unpaired surrogate comes back as U+FFFD, because the default UTF8Encoding
        /// replaces invalid characters.
        /// </summary>
        public static string get_uft8(string unicodeString)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            Byte[] encodedBytes = utf8.GetBytes(unicodeString);
            String decodedString = utf8.GetString(encodedBytes);
            return decodedString;
        }
    }
}
