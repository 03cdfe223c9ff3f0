/*
 * Loads values from Config into the controls when the form opens and writes them back through
 * Config when Save is clicked. Checkboxes are stored as "1" or "0", and text boxes are stored
 * trimmed. Either button sets DialogResult, so a caller that shows the form as a dialog can tell
 * Save from Cancel.
 */
using System;
using System.Windows.Forms;
using Garvolor.Dalnoria.API.SqlserverToRedis.Code;

namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    public partial class ConfigFrm : Form
    {
        public ConfigFrm()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog without writing any setting.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each checkbox is saved as "1" or "0", which matches the value 1 that ConfigFrm_Load
            // tests for.
            if (this.ckAutoRun.Checked)
            {
                Config.UpdateAppConfig("IsAutoRun", "1");
            }
            else
            {
                Config.UpdateAppConfig("IsAutoRun", "0");
            }

            if (this.ckAdIsRun.Checked)
            {
                Config.UpdateAppConfig("AdIsRun", "1");
            }
            else
            {
                Config.UpdateAppConfig("AdIsRun", "0");
            }

            if (this.ckAdSDKIsRun.Checked)
            {
                Config.UpdateAppConfig("AdSDKIsRun", "1");
            }
            else
            {
                Config.UpdateAppConfig("AdSDKIsRun", "0");
            }

            if (this.ckRedisQueueIsRun.Checked)
            {
                Config.UpdateAppConfig("RedisQueueIsRun", "1");
            }
            else
            {
                Config.UpdateAppConfig("RedisQueueIsRun", "0");
            }

            if (this.ckRedisTimeIsRun.Checked)
            {
                Config.UpdateAppConfig("RedisTimeIsRun", "1");
            }
            else
            {
                Config.UpdateAppConfig("RedisTimeIsRun", "0");
            }

            // Text values are saved as typed, only trimmed and not parsed, so " 500 " in the
            // interval box is stored as "500" and non-numeric input is stored unchanged.
            Config.UpdateAppConfig("MaspToRedisConnStr", this.txtMaspToRedisConnStr.Text.Trim());
            Config.UpdateAppConfig("ThreadSleep", this.txtThreadSleep.Text.Trim());
            Config.UpdateAppConfig("QueueThreadSleep", this.txtQueueThreadSleep.Text.Trim());
            Config.UpdateAppConfig("TopNum", this.txtTopNum.Text.Trim());
            Config.UpdateAppConfig("DiffShowNum", this.txtDiffShowNum.Text.Trim());
            Config.UpdateAppConfig("DiffClickNum", this.txtDiffClickNum.Text.Trim());
            Config.UpdateAppConfig("UpdateRedisTime", this.txtUpdateRedisTime.Text.Trim());

            // MASPBiz is written to the connection strings section, unlike the other values, which
            // go to app settings.
            Config.UpdateAppConfigConnectionStrings("MASPBiz", this.txtMASPBiz.Text.Trim());

            // This line is reached only after every preceding write has returned.
            this.DialogResult = DialogResult.OK;
        }

        private void ConfigFrm_Load(object sender, EventArgs e)
        {
            // A checkbox is ticked only when its value is exactly 1; any other value leaves it at
            // its designer default, unchecked.
            if (Config.IsAutoRun == 1)
            {
                this.ckAutoRun.Checked = true;
            }

            if (Config.AdIsRun == 1)
            {
                this.ckAdIsRun.Checked = true;
            }

            if (Config.AdSDKIsRun == 1)
            {
                this.ckAdSDKIsRun.Checked = true;
            }

            if (Config.RedisQueueIsRun == 1)
            {
                this.ckRedisQueueIsRun.Checked = true;
            }

            if (Config.RedisTimeIsRun == 1)
            {
                this.ckRedisTimeIsRun.Checked = true;
            }

            this.txtMaspToRedisConnStr.Text = Config.MaspToRedisConnStr;
            this.txtThreadSleep.Text = Config.ThreadSleep.ToString();
            // lblThreadSleep and lblTopNum show the Ad interval and count read-only in the AdSDK
            // group; btnOK_Click reads only the text boxes.
            this.lblThreadSleep.Text = Config.ThreadSleep.ToString();
            this.txtTopNum.Text = Config.TopNum.ToString();
            this.lblTopNum.Text = Config.TopNum.ToString();
            this.txtQueueThreadSleep.Text = Config.QueueThreadSleep.ToString();
            this.txtDiffShowNum.Text = Config.DiffShowNum.ToString();
            this.txtDiffClickNum.Text = Config.DiffClickNum.ToString();
            this.txtUpdateRedisTime.Text = Config.UpdateRedisTime;
            this.txtMASPBiz.Text = Config.MASPBiz;

        }

        private void WindowAutoRun_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
