using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Garvolor.Framework.Cache;
using ServiceStack.Redis;

namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    /// <summary>
    /// Redis 数据查询：列出匹配的 key 及其值（哈希列出各字段）
    /// </summary>
    public partial class TotalFrm : Form
    {
        public TotalFrm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            using (RedisClient client = RedisManager.GetReadOnlyClient() as RedisClient)
            {
                List<string> lstKeys = client.SearchKeys(txtKey.Text.Trim());
                lstKeys.Sort(StringComparer.Ordinal);
                foreach (string key in lstKeys)
                {
                    string sType = client.Type(key);
                    if (sType == "hash")
                    {
                        byte[][] arrHash = client.HGetAll(key);
                        sb.AppendLine(key + " (hash)");
                        for (int i = 0; i + 1 < arrHash.Length; i += 2)
                        {
                            sb.AppendLine("    " + Encoding.UTF8.GetString(arrHash[i]) + " = " + Encoding.UTF8.GetString(arrHash[i + 1]));
                        }
                    }
                    else if (sType == "string")
                    {
                        sb.AppendLine(key + " = " + Encoding.UTF8.GetString(client.Get(key)));
                    }
                    else
                    {
                        sb.AppendLine(key + " (" + sType + ")");
                    }
                }
                lblCount.Text = lstKeys.Count.ToString();
            }
            txtResult.Text = sb.ToString();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ClearFrm frm = new ClearFrm();
            frm.Show();
        }
    }
}
