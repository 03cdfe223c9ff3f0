namespace Garvolor.Dalnoria.API.SqlserverToRedis
{
    partial class ConfigFrm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox gpbCt;
        private System.Windows.Forms.TextBox txtThreadSleep;
        private System.Windows.Forms.Label lblCt;
        private System.Windows.Forms.CheckBox ckAdIsRun;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMaspToRedisConnStr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ckAdSDKIsRun;
        private System.Windows.Forms.Label lblThreadSleep;
        private System.Windows.Forms.TextBox txtTopNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTopNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtDiffShowNum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtQueueThreadSleep;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ckRedisQueueIsRun;
        private System.Windows.Forms.TextBox txtDiffClickNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtUpdateRedisTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox ckRedisTimeIsRun;
        private System.Windows.Forms.CheckBox ckAutoRun;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMASPBiz;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox ckWindowAutoRun;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gpbCt = new System.Windows.Forms.GroupBox();
            lblTop = new System.Windows.Forms.Label();
            txtTopNum = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtThreadSleep = new System.Windows.Forms.TextBox();
            lblCt = new System.Windows.Forms.Label();
            ckAdIsRun = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            txtMaspToRedisConnStr = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label7 = new System.Windows.Forms.Label();
            lblTopNum = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            lblThreadSleep = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            ckAdSDKIsRun = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            txtDiffClickNum = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtDiffShowNum = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            txtQueueThreadSleep = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            ckRedisQueueIsRun = new System.Windows.Forms.CheckBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label14 = new System.Windows.Forms.Label();
            txtUpdateRedisTime = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            ckRedisTimeIsRun = new System.Windows.Forms.CheckBox();
            ckAutoRun = new System.Windows.Forms.CheckBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            label12 = new System.Windows.Forms.Label();
            txtMASPBiz = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            ckWindowAutoRun = new System.Windows.Forms.CheckBox();
            gpbCt.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbCt
            // 
            gpbCt.Controls.Add(lblTop);
            gpbCt.Controls.Add(txtTopNum);
            gpbCt.Controls.Add(label5);
            gpbCt.Controls.Add(label2);
            gpbCt.Controls.Add(txtThreadSleep);
            gpbCt.Controls.Add(lblCt);
            gpbCt.Controls.Add(ckAdIsRun);
            gpbCt.Location = new System.Drawing.Point(27, 94);
            gpbCt.Name = "gpbCt";
            gpbCt.Size = new System.Drawing.Size(409, 117);
            gpbCt.TabIndex = 39;
            gpbCt.TabStop = false;
            gpbCt.Text = "Ad(广告信息)表扫描";
            // 
            // lblTop
            // 
            lblTop.AutoSize = true;
            lblTop.ForeColor = System.Drawing.Color.Red;
            lblTop.Location = new System.Drawing.Point(161, 81);
            lblTop.Name = "lblTop";
            lblTop.Size = new System.Drawing.Size(65, 12);
            lblTop.TabIndex = 44;
            lblTop.Text = "每次扫描数";
            // 
            // txtTopNum
            // 
            txtTopNum.Location = new System.Drawing.Point(73, 78);
            txtTopNum.Name = "txtTopNum";
            txtTopNum.Size = new System.Drawing.Size(80, 21);
            txtTopNum.TabIndex = 44;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 82);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(65, 12);
            label5.TabIndex = 43;
            label5.Text = "扫描数量：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(159, 55);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 42;
            label2.Text = "(1000=1秒)";
            // 
            // txtThreadSleep
            // 
            txtThreadSleep.Location = new System.Drawing.Point(73, 51);
            txtThreadSleep.Name = "txtThreadSleep";
            txtThreadSleep.Size = new System.Drawing.Size(80, 21);
            txtThreadSleep.TabIndex = 9;
            // 
            // lblCt
            // 
            lblCt.AutoSize = true;
            lblCt.Location = new System.Drawing.Point(12, 55);
            lblCt.Name = "lblCt";
            lblCt.Size = new System.Drawing.Size(65, 12);
            lblCt.TabIndex = 8;
            lblCt.Text = "扫描间隔：";
            // 
            // ckAdIsRun
            // 
            ckAdIsRun.AutoSize = true;
            ckAdIsRun.Location = new System.Drawing.Point(13, 32);
            ckAdIsRun.Name = "ckAdIsRun";
            ckAdIsRun.Size = new System.Drawing.Size(72, 16);
            ckAdIsRun.TabIndex = 7;
            ckAdIsRun.Text = "是否运行";
            ckAdIsRun.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(25, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(155, 12);
            label1.TabIndex = 40;
            label1.Text = "MaspToRedis数据库链接串：";
            // 
            // txtMaspToRedisConnStr
            // 
            txtMaspToRedisConnStr.Location = new System.Drawing.Point(175, 18);
            txtMaspToRedisConnStr.Name = "txtMaspToRedisConnStr";
            txtMaspToRedisConnStr.Size = new System.Drawing.Size(603, 21);
            txtMaspToRedisConnStr.TabIndex = 41;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(lblTopNum);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(lblThreadSleep);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(ckAdSDKIsRun);
            groupBox1.Location = new System.Drawing.Point(473, 94);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(388, 117);
            groupBox1.TabIndex = 43;
            groupBox1.TabStop = false;
            groupBox1.Text = "AdSDK(广告SDK信息)表与AdPlatformProvider(广告平台商)扫描";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Red;
            label7.Location = new System.Drawing.Point(164, 81);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(89, 12);
            label7.TabIndex = 46;
            label7.Text = "与Ad扫描数相同";
            // 
            // lblTopNum
            // 
            lblTopNum.AutoSize = true;
            lblTopNum.Location = new System.Drawing.Point(74, 81);
            lblTopNum.Name = "lblTopNum";
            lblTopNum.Size = new System.Drawing.Size(59, 12);
            lblTopNum.TabIndex = 45;
            lblTopNum.Text = "lblTopNum";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 80);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(65, 12);
            label6.TabIndex = 44;
            label6.Text = "扫描数量：";
            // 
            // lblThreadSleep
            // 
            lblThreadSleep.AutoSize = true;
            lblThreadSleep.Location = new System.Drawing.Point(72, 56);
            lblThreadSleep.Name = "lblThreadSleep";
            lblThreadSleep.Size = new System.Drawing.Size(89, 12);
            lblThreadSleep.TabIndex = 43;
            lblThreadSleep.Text = "lblThreadSleep";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Red;
            label3.Location = new System.Drawing.Point(164, 56);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(101, 12);
            label3.TabIndex = 42;
            label3.Text = "与Ad扫描间隔相同";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 55);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 8;
            label4.Text = "扫描间隔：";
            // 
            // ckAdSDKIsRun
            // 
            ckAdSDKIsRun.AutoSize = true;
            ckAdSDKIsRun.Location = new System.Drawing.Point(13, 32);
            ckAdSDKIsRun.Name = "ckAdSDKIsRun";
            ckAdSDKIsRun.Size = new System.Drawing.Size(72, 16);
            ckAdSDKIsRun.TabIndex = 7;
            ckAdSDKIsRun.Text = "是否运行";
            ckAdSDKIsRun.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(txtDiffClickNum);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(txtDiffShowNum);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(txtQueueThreadSleep);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(ckRedisQueueIsRun);
            groupBox2.Location = new System.Drawing.Point(27, 225);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(409, 149);
            groupBox2.TabIndex = 44;
            groupBox2.TabStop = false;
            groupBox2.Text = "Redis To SqlServer";
            // 
            // txtDiffClickNum
            // 
            txtDiffClickNum.Location = new System.Drawing.Point(229, 105);
            txtDiffClickNum.Name = "txtDiffClickNum";
            txtDiffClickNum.Size = new System.Drawing.Size(80, 21);
            txtDiffClickNum.TabIndex = 46;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(12, 109);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(221, 12);
            label8.TabIndex = 45;
            label8.Text = "期望点击总数与实际点击总数允许差值：";
            // 
            // txtDiffShowNum
            // 
            txtDiffShowNum.Location = new System.Drawing.Point(229, 78);
            txtDiffShowNum.Name = "txtDiffShowNum";
            txtDiffShowNum.Size = new System.Drawing.Size(80, 21);
            txtDiffShowNum.TabIndex = 44;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(12, 82);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(221, 12);
            label9.TabIndex = 43;
            label9.Text = "期望展示总数与实际展示总数允许差值：";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = System.Drawing.Color.Red;
            label10.Location = new System.Drawing.Point(159, 55);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(65, 12);
            label10.TabIndex = 42;
            label10.Text = "(1000=1秒)";
            // 
            // txtQueueThreadSleep
            // 
            txtQueueThreadSleep.Location = new System.Drawing.Point(73, 51);
            txtQueueThreadSleep.Name = "txtQueueThreadSleep";
            txtQueueThreadSleep.Size = new System.Drawing.Size(80, 21);
            txtQueueThreadSleep.TabIndex = 9;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(12, 55);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(65, 12);
            label11.TabIndex = 8;
            label11.Text = "扫描间隔：";
            // 
            // ckRedisQueueIsRun
            // 
            ckRedisQueueIsRun.AutoSize = true;
            ckRedisQueueIsRun.Location = new System.Drawing.Point(13, 32);
            ckRedisQueueIsRun.Name = "ckRedisQueueIsRun";
            ckRedisQueueIsRun.Size = new System.Drawing.Size(72, 16);
            ckRedisQueueIsRun.TabIndex = 7;
            ckRedisQueueIsRun.Text = "是否运行";
            ckRedisQueueIsRun.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label14);
            groupBox3.Controls.Add(txtUpdateRedisTime);
            groupBox3.Controls.Add(label15);
            groupBox3.Controls.Add(ckRedisTimeIsRun);
            groupBox3.Location = new System.Drawing.Point(473, 225);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(388, 149);
            groupBox3.TabIndex = 45;
            groupBox3.TabStop = false;
            groupBox3.Text = "更新Redis投放时间段广告ID";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.ForeColor = System.Drawing.Color.Red;
            label14.Location = new System.Drawing.Point(12, 81);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(347, 12);
            label14.TabIndex = 42;
            label14.Text = "指定时间运行，每天只运行一次 时间格式如(2012-07-27 17:00)";
            // 
            // txtUpdateRedisTime
            // 
            txtUpdateRedisTime.Location = new System.Drawing.Point(96, 51);
            txtUpdateRedisTime.Name = "txtUpdateRedisTime";
            txtUpdateRedisTime.Size = new System.Drawing.Size(122, 21);
            txtUpdateRedisTime.TabIndex = 9;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(12, 55);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(89, 12);
            label15.TabIndex = 8;
            label15.Text = "每天更新时间：";
            // 
            // ckRedisTimeIsRun
            // 
            ckRedisTimeIsRun.AutoSize = true;
            ckRedisTimeIsRun.Location = new System.Drawing.Point(13, 32);
            ckRedisTimeIsRun.Name = "ckRedisTimeIsRun";
            ckRedisTimeIsRun.Size = new System.Drawing.Size(72, 16);
            ckRedisTimeIsRun.TabIndex = 7;
            ckRedisTimeIsRun.Text = "是否运行";
            ckRedisTimeIsRun.UseVisualStyleBackColor = true;
            // 
            // ckAutoRun
            // 
            ckAutoRun.AutoSize = true;
            ckAutoRun.Location = new System.Drawing.Point(27, 388);
            ckAutoRun.Name = "ckAutoRun";
            ckAutoRun.Size = new System.Drawing.Size(96, 16);
            ckAutoRun.TabIndex = 46;
            ckAutoRun.Text = "是否自动运行";
            ckAutoRun.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(778, 388);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 48;
            btnCancel.Text = "取 消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(700, 388);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 47;
            btnOK.Text = "保 存";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.Red;
            label12.Location = new System.Drawing.Point(121, 390);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(125, 12);
            label12.TabIndex = 49;
            label12.Text = "(软件开启后自动运行)";
            // 
            // txtMASPBiz
            // 
            txtMASPBiz.Location = new System.Drawing.Point(175, 57);
            txtMASPBiz.Name = "txtMASPBiz";
            txtMASPBiz.Size = new System.Drawing.Size(603, 21);
            txtMASPBiz.TabIndex = 51;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(59, 61);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(119, 12);
            label13.TabIndex = 50;
            label13.Text = "Oss后台链接字符串：";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ForeColor = System.Drawing.Color.Red;
            label16.Location = new System.Drawing.Point(378, 391);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(137, 12);
            label16.TabIndex = 53;
            label16.Text = "(window开机后自动运行)";
            label16.Visible = false;
            // 
            // ckWindowAutoRun
            // 
            ckWindowAutoRun.AutoSize = true;
            ckWindowAutoRun.Location = new System.Drawing.Point(284, 389);
            ckWindowAutoRun.Name = "ckWindowAutoRun";
            ckWindowAutoRun.Size = new System.Drawing.Size(96, 16);
            ckWindowAutoRun.TabIndex = 52;
            ckWindowAutoRun.Text = "是否开机运行";
            ckWindowAutoRun.UseVisualStyleBackColor = true;
            ckWindowAutoRun.Visible = false;
            ckWindowAutoRun.CheckedChanged += new System.EventHandler(this.WindowAutoRun_CheckedChanged);
            // 
            // ConfigFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 430);
            this.Controls.Add(label16);
            this.Controls.Add(ckWindowAutoRun);
            this.Controls.Add(txtMASPBiz);
            this.Controls.Add(label13);
            this.Controls.Add(label12);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Controls.Add(ckAutoRun);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.Controls.Add(txtMaspToRedisConnStr);
            this.Controls.Add(label1);
            this.Controls.Add(gpbCt);
            this.Name = "ConfigFrm";
            this.Text = "配置";
            this.Load += new System.EventHandler(this.ConfigFrm_Load);
            gpbCt.ResumeLayout(false);
            gpbCt.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
