namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    partial class ToRedisFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToRedisFrm));
            this.tlspTop = new System.Windows.Forms.ToolStrip();
            this.btnStart = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.btnConfig = new System.Windows.Forms.ToolStripButton();
            this.tbclDetail = new System.Windows.Forms.TabControl();
            this.tabAd = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageAd = new System.Windows.Forms.TabPage();
            this.lbAdShowError = new System.Windows.Forms.ListBox();
            this.lbAdShow = new System.Windows.Forms.ListBox();
            this.tabPageAdvertiser = new System.Windows.Forms.TabPage();
            this.lbAdSDKShowError = new System.Windows.Forms.ListBox();
            this.lbAdSDKShow = new System.Windows.Forms.ListBox();
            this.tabPageRedisQueue = new System.Windows.Forms.TabPage();
            this.lbRedisQueueShowError = new System.Windows.Forms.ListBox();
            this.lbRedisQueueShow = new System.Windows.Forms.ListBox();
            this.tabPageTime = new System.Windows.Forms.TabPage();
            this.lbRedisTimeShowError = new System.Windows.Forms.ListBox();
            this.lbRedisTimeShow = new System.Windows.Forms.ListBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lbAdPlatformProviderShowError = new System.Windows.Forms.ListBox();
            this.lbAdPlatformProviderShow = new System.Windows.Forms.ListBox();
            this.tlspTop.SuspendLayout();
            this.tbclDetail.SuspendLayout();
            this.tabAd.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageAd.SuspendLayout();
            this.tabPageAdvertiser.SuspendLayout();
            this.tabPageRedisQueue.SuspendLayout();
            this.tabPageTime.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlspTop
            // 
            this.tlspTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnStart,
            this.btnStop,
            this.btnConfig});
            this.tlspTop.Location = new System.Drawing.Point(0, 0);
            this.tlspTop.Name = "tlspTop";
            this.tlspTop.Size = new System.Drawing.Size(885, 25);
            this.tlspTop.TabIndex = 3;
            this.tlspTop.Text = "toolStrip1";
            // 
            // btnStart
            // 
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(52, 22);
            this.btnStart.Text = "开始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(52, 22);
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnConfig.Image")));
            this.btnConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(52, 22);
            this.btnConfig.Text = "配置";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // tbclDetail
            // 
            this.tbclDetail.Controls.Add(this.tabAd);
            this.tbclDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbclDetail.Location = new System.Drawing.Point(0, 0);
            this.tbclDetail.Name = "tbclDetail";
            this.tbclDetail.SelectedIndex = 0;
            this.tbclDetail.Size = new System.Drawing.Size(885, 472);
            this.tbclDetail.TabIndex = 4;
            // 
            // tabAd
            // 
            this.tabAd.Controls.Add(this.tabControl1);
            this.tabAd.Location = new System.Drawing.Point(4, 22);
            this.tabAd.Name = "tabAd";
            this.tabAd.Padding = new System.Windows.Forms.Padding(3);
            this.tabAd.Size = new System.Drawing.Size(877, 446);
            this.tabAd.TabIndex = 3;
            this.tabAd.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageAd);
            this.tabControl1.Controls.Add(this.tabPageAdvertiser);
            this.tabControl1.Controls.Add(this.tabPageRedisQueue);
            this.tabControl1.Controls.Add(this.tabPageTime);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(871, 440);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageAd
            // 
            this.tabPageAd.Controls.Add(this.lbAdShow);
            this.tabPageAd.Controls.Add(this.lbAdShowError);
            this.tabPageAd.Location = new System.Drawing.Point(4, 22);
            this.tabPageAd.Name = "tabPageAd";
            this.tabPageAd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAd.Size = new System.Drawing.Size(863, 414);
            this.tabPageAd.TabIndex = 0;
            this.tabPageAd.Text = "Ad(广告信息)表扫描";
            this.tabPageAd.UseVisualStyleBackColor = true;
            // 
            // lbAdShowError
            // 
            this.lbAdShowError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbAdShowError.FormattingEnabled = true;
            this.lbAdShowError.ItemHeight = 12;
            this.lbAdShowError.Location = new System.Drawing.Point(3, 323);
            this.lbAdShowError.Name = "lbAdShowError";
            this.lbAdShowError.Size = new System.Drawing.Size(857, 88);
            this.lbAdShowError.TabIndex = 1;
            // 
            // lbAdShow
            // 
            this.lbAdShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAdShow.FormattingEnabled = true;
            this.lbAdShow.ItemHeight = 12;
            this.lbAdShow.Location = new System.Drawing.Point(3, 3);
            this.lbAdShow.Name = "lbAdShow";
            this.lbAdShow.Size = new System.Drawing.Size(857, 408);
            this.lbAdShow.TabIndex = 0;
            // 
            // tabPageAdvertiser
            // 
            this.tabPageAdvertiser.Controls.Add(this.lbAdSDKShow);
            this.tabPageAdvertiser.Controls.Add(this.lbAdSDKShowError);
            this.tabPageAdvertiser.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvertiser.Name = "tabPageAdvertiser";
            this.tabPageAdvertiser.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvertiser.Size = new System.Drawing.Size(863, 414);
            this.tabPageAdvertiser.TabIndex = 1;
            this.tabPageAdvertiser.Text = "AdSDK(广告SDK信息)表扫描";
            this.tabPageAdvertiser.UseVisualStyleBackColor = true;
            // 
            // lbAdSDKShowError
            // 
            this.lbAdSDKShowError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbAdSDKShowError.FormattingEnabled = true;
            this.lbAdSDKShowError.ItemHeight = 12;
            this.lbAdSDKShowError.Location = new System.Drawing.Point(3, 323);
            this.lbAdSDKShowError.Name = "lbAdSDKShowError";
            this.lbAdSDKShowError.Size = new System.Drawing.Size(857, 88);
            this.lbAdSDKShowError.TabIndex = 1;
            // 
            // lbAdSDKShow
            // 
            this.lbAdSDKShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAdSDKShow.FormattingEnabled = true;
            this.lbAdSDKShow.ItemHeight = 12;
            this.lbAdSDKShow.Location = new System.Drawing.Point(3, 3);
            this.lbAdSDKShow.Name = "lbAdSDKShow";
            this.lbAdSDKShow.Size = new System.Drawing.Size(857, 408);
            this.lbAdSDKShow.TabIndex = 0;
            // 
            // tabPageRedisQueue
            // 
            this.tabPageRedisQueue.Controls.Add(this.lbRedisQueueShow);
            this.tabPageRedisQueue.Controls.Add(this.lbRedisQueueShowError);
            this.tabPageRedisQueue.Location = new System.Drawing.Point(4, 22);
            this.tabPageRedisQueue.Name = "tabPageRedisQueue";
            this.tabPageRedisQueue.Size = new System.Drawing.Size(798, 414);
            this.tabPageRedisQueue.TabIndex = 3;
            this.tabPageRedisQueue.Text = "Redis To SqlServer ";
            this.tabPageRedisQueue.UseVisualStyleBackColor = true;
            // 
            // lbRedisQueueShowError
            // 
            this.lbRedisQueueShowError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbRedisQueueShowError.FormattingEnabled = true;
            this.lbRedisQueueShowError.ItemHeight = 12;
            this.lbRedisQueueShowError.Location = new System.Drawing.Point(0, 326);
            this.lbRedisQueueShowError.Name = "lbRedisQueueShowError";
            this.lbRedisQueueShowError.Size = new System.Drawing.Size(798, 88);
            this.lbRedisQueueShowError.TabIndex = 1;
            // 
            // lbRedisQueueShow
            // 
            this.lbRedisQueueShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRedisQueueShow.FormattingEnabled = true;
            this.lbRedisQueueShow.ItemHeight = 12;
            this.lbRedisQueueShow.Location = new System.Drawing.Point(0, 0);
            this.lbRedisQueueShow.Name = "lbRedisQueueShow";
            this.lbRedisQueueShow.Size = new System.Drawing.Size(798, 414);
            this.lbRedisQueueShow.TabIndex = 0;
            // 
            // tabPageTime
            // 
            this.tabPageTime.Controls.Add(this.lbRedisTimeShow);
            this.tabPageTime.Controls.Add(this.lbRedisTimeShowError);
            this.tabPageTime.Location = new System.Drawing.Point(4, 22);
            this.tabPageTime.Name = "tabPageTime";
            this.tabPageTime.Size = new System.Drawing.Size(863, 414);
            this.tabPageTime.TabIndex = 4;
            this.tabPageTime.Text = "更新Redis投放时间段广告ID";
            this.tabPageTime.UseVisualStyleBackColor = true;
            // 
            // lbRedisTimeShowError
            // 
            this.lbRedisTimeShowError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbRedisTimeShowError.FormattingEnabled = true;
            this.lbRedisTimeShowError.ItemHeight = 12;
            this.lbRedisTimeShowError.Location = new System.Drawing.Point(0, 326);
            this.lbRedisTimeShowError.Name = "lbRedisTimeShowError";
            this.lbRedisTimeShowError.Size = new System.Drawing.Size(863, 88);
            this.lbRedisTimeShowError.TabIndex = 1;
            // 
            // lbRedisTimeShow
            // 
            this.lbRedisTimeShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRedisTimeShow.FormattingEnabled = true;
            this.lbRedisTimeShow.ItemHeight = 12;
            this.lbRedisTimeShow.Location = new System.Drawing.Point(0, 0);
            this.lbRedisTimeShow.Name = "lbRedisTimeShow";
            this.lbRedisTimeShow.Size = new System.Drawing.Size(863, 414);
            this.lbRedisTimeShow.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbAdPlatformProviderShow);
            this.tabPage1.Controls.Add(this.lbAdPlatformProviderShowError);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(863, 414);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "AdPlatformProvider(广告平台商)表扫描";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lbAdPlatformProviderShowError
            // 
            this.lbAdPlatformProviderShowError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbAdPlatformProviderShowError.FormattingEnabled = true;
            this.lbAdPlatformProviderShowError.ItemHeight = 12;
            this.lbAdPlatformProviderShowError.Location = new System.Drawing.Point(0, 326);
            this.lbAdPlatformProviderShowError.Name = "lbAdPlatformProviderShowError";
            this.lbAdPlatformProviderShowError.Size = new System.Drawing.Size(863, 88);
            this.lbAdPlatformProviderShowError.TabIndex = 3;
            // 
            // lbAdPlatformProviderShow
            // 
            this.lbAdPlatformProviderShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAdPlatformProviderShow.FormattingEnabled = true;
            this.lbAdPlatformProviderShow.ItemHeight = 12;
            this.lbAdPlatformProviderShow.Location = new System.Drawing.Point(0, 0);
            this.lbAdPlatformProviderShow.Name = "lbAdPlatformProviderShow";
            this.lbAdPlatformProviderShow.Size = new System.Drawing.Size(863, 414);
            this.lbAdPlatformProviderShow.TabIndex = 2;
            // 
            // ToRedisFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 472);
            this.Controls.Add(this.tbclDetail);
            this.Controls.Add(this.tlspTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ToRedisFrm";
            this.Text = "MasptoRedis监控扫描程序";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ToRedisFrm_FormClosing);
            this.Load += new System.EventHandler(this.ToRedisFrm_Load);
            this.tlspTop.ResumeLayout(false);
            this.tlspTop.PerformLayout();
            this.tbclDetail.ResumeLayout(false);
            this.tabAd.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageAd.ResumeLayout(false);
            this.tabPageAdvertiser.ResumeLayout(false);
            this.tabPageRedisQueue.ResumeLayout(false);
            this.tabPageTime.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tlspTop;
        private System.Windows.Forms.ToolStripButton btnStart;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.TabControl tbclDetail;
        private System.Windows.Forms.TabPage tabAd;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageAd;
        private System.Windows.Forms.TabPage tabPageAdvertiser;
        private System.Windows.Forms.ListBox lbAdShowError;
        private System.Windows.Forms.ListBox lbAdShow;
        private System.Windows.Forms.ListBox lbAdSDKShowError;
        private System.Windows.Forms.ListBox lbAdSDKShow;
        private System.Windows.Forms.TabPage tabPageRedisQueue;
        private System.Windows.Forms.ListBox lbRedisQueueShowError;
        private System.Windows.Forms.ListBox lbRedisQueueShow;
        private System.Windows.Forms.TabPage tabPageTime;
        private System.Windows.Forms.ListBox lbRedisTimeShowError;
        private System.Windows.Forms.ListBox lbRedisTimeShow;
        private System.Windows.Forms.ToolStripButton btnConfig;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListBox lbAdPlatformProviderShowError;
        private System.Windows.Forms.ListBox lbAdPlatformProviderShow;
    }
}
