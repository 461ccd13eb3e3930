namespace BRANELOR
{
    partial class MusicSnap
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MusicSnap));
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.sliderProgress = new System.Windows.Forms.TrackBar();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDuration = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblPosition = new System.Windows.Forms.Label();
            this.pictureBox_refresh = new System.Windows.Forms.PictureBox();
            this.panel_draw = new System.Windows.Forms.Panel();
            this.comboBox_lst = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_wave = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sliderVolume = new System.Windows.Forms.TrackBar();
            this.toolStrip_tool = new BRANELOR.pub.ToolStripEx();
            this.toolStripButton_path = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_startrec = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_mic = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_play = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_pause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_playstop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_exchange = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_rec = new System.Windows.Forms.ToolStripLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_bottom.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sliderProgress)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_refresh)).BeginInit();
            this.panel_wave.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sliderVolume)).BeginInit();
            this.toolStrip_tool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.panel2);
            this.panel_bottom.Controls.Add(this.pictureBox_refresh);
            this.panel_bottom.Controls.Add(this.panel_draw);
            this.panel_bottom.Controls.Add(this.comboBox_lst);
            this.panel_bottom.Controls.Add(this.label2);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_bottom.Location = new System.Drawing.Point(0, 87);
            this.panel_bottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(664, 282);
            this.panel_bottom.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.sliderProgress);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(664, 31);
            this.panel2.TabIndex = 8;
            // 
            // sliderProgress
            // 
            this.sliderProgress.AutoSize = false;
            this.sliderProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sliderProgress.Location = new System.Drawing.Point(53, 0);
            this.sliderProgress.Margin = new System.Windows.Forms.Padding(0);
            this.sliderProgress.Name = "sliderProgress";
            this.sliderProgress.Size = new System.Drawing.Size(558, 31);
            this.sliderProgress.TabIndex = 2;
            this.sliderProgress.ValueChanged += new System.EventHandler(this.sliderProgress_ValueChanged);
            this.sliderProgress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sliderProgress_MouseDown);
            this.sliderProgress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderProgress_MouseUp);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblDuration);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(611, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(53, 31);
            this.panel5.TabIndex = 1;
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDuration.Location = new System.Drawing.Point(3, 10);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(47, 15);
            this.lblDuration.TabIndex = 1;
            this.lblDuration.Text = "00:00";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblPosition);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(53, 31);
            this.panel4.TabIndex = 0;
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPosition.Location = new System.Drawing.Point(2, 10);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(47, 15);
            this.lblPosition.TabIndex = 0;
            this.lblPosition.Text = "00:00";
            // 
            // pictureBox_refresh
            // 
            this.pictureBox_refresh.BackgroundImage = global::BRANELOR.Properties.Resources.refresh;
            this.pictureBox_refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_refresh.Location = new System.Drawing.Point(625, 34);
            this.pictureBox_refresh.Name = "pictureBox_refresh";
            this.pictureBox_refresh.Size = new System.Drawing.Size(35, 35);
            this.pictureBox_refresh.TabIndex = 7;
            this.pictureBox_refresh.TabStop = false;
            this.pictureBox_refresh.Click += new System.EventHandler(this.pictureBox_refresh_Click);
            this.pictureBox_refresh.MouseEnter += new System.EventHandler(this.pictureBox_refresh_MouseEnter);
            this.pictureBox_refresh.MouseLeave += new System.EventHandler(this.pictureBox_refresh_MouseLeave);
            // 
            // panel_draw
            // 
            this.panel_draw.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_draw.Location = new System.Drawing.Point(0, 73);
            this.panel_draw.Margin = new System.Windows.Forms.Padding(0);
            this.panel_draw.Name = "panel_draw";
            this.panel_draw.Size = new System.Drawing.Size(664, 209);
            this.panel_draw.TabIndex = 6;
            // 
            // comboBox_lst
            // 
            this.comboBox_lst.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_lst.FormattingEnabled = true;
            this.comboBox_lst.Location = new System.Drawing.Point(75, 38);
            this.comboBox_lst.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox_lst.Name = "comboBox_lst";
            this.comboBox_lst.Size = new System.Drawing.Size(543, 28);
            this.comboBox_lst.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(4, 45);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "文件清单:";
            // 
            // panel_wave
            // 
            this.panel_wave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_wave.Controls.Add(this.panel1);
            this.panel_wave.Controls.Add(this.toolStrip_tool);
            this.panel_wave.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_wave.Location = new System.Drawing.Point(0, 0);
            this.panel_wave.Margin = new System.Windows.Forms.Padding(0);
            this.panel_wave.Name = "panel_wave";
            this.panel_wave.Size = new System.Drawing.Size(664, 87);
            this.panel_wave.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.sliderVolume);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(637, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(25, 85);
            this.panel1.TabIndex = 1;
            // 
            // sliderVolume
            // 
            this.sliderVolume.AutoSize = false;
            this.sliderVolume.Dock = System.Windows.Forms.DockStyle.Left;
            this.sliderVolume.Location = new System.Drawing.Point(0, 0);
            this.sliderVolume.Margin = new System.Windows.Forms.Padding(0);
            this.sliderVolume.Maximum = 100;
            this.sliderVolume.Name = "sliderVolume";
            this.sliderVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sliderVolume.Size = new System.Drawing.Size(26, 85);
            this.sliderVolume.TabIndex = 0;
            this.sliderVolume.Value = 80;
            this.sliderVolume.ValueChanged += new System.EventHandler(this.sliderVolume_ValueChanged);
            // 
            // toolStrip_tool
            // 
            this.toolStrip_tool.AutoSize = false;
            this.toolStrip_tool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_tool.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip_tool.ImageScalingSize = new System.Drawing.Size(50, 50);
            this.toolStrip_tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_path,
            this.toolStripButton_startrec,
            this.toolStripButton_stop,
            this.toolStripButton_mic,
            this.toolStripSeparator1,
            this.toolStripButton_play,
            this.toolStripButton_pause,
            this.toolStripButton_playstop,
            this.toolStripButton_exchange,
            this.toolStripSeparator2,
            this.toolStripLabel_rec});
            this.toolStrip_tool.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip_tool.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_tool.Name = "toolStrip_tool";
            this.toolStrip_tool.Size = new System.Drawing.Size(662, 85);
            this.toolStrip_tool.TabIndex = 0;
            // 
            // toolStripButton_path
            // 
            this.toolStripButton_path.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_path.Image")));
            this.toolStripButton_path.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_path.Name = "toolStripButton_path";
            this.toolStripButton_path.Size = new System.Drawing.Size(73, 82);
            this.toolStripButton_path.Text = "保存设置";
            this.toolStripButton_path.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_path.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_path.Click += new System.EventHandler(this.toolStripButton_path_Click);
            // 
            // toolStripButton_startrec
            // 
            this.toolStripButton_startrec.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_startrec.Image")));
            this.toolStripButton_startrec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_startrec.Name = "toolStripButton_startrec";
            this.toolStripButton_startrec.Size = new System.Drawing.Size(73, 82);
            this.toolStripButton_startrec.Text = "音频录制";
            this.toolStripButton_startrec.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_startrec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_startrec.Click += new System.EventHandler(this.toolStripButton_startrec_Click);
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_stop.Image")));
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(73, 82);
            this.toolStripButton_stop.Text = "录制结束";
            this.toolStripButton_stop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_stop.Click += new System.EventHandler(this.toolStripButton_stop_Click);
            // 
            // toolStripButton_mic
            // 
            this.toolStripButton_mic.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_mic.Image")));
            this.toolStripButton_mic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_mic.Name = "toolStripButton_mic";
            this.toolStripButton_mic.Size = new System.Drawing.Size(73, 82);
            this.toolStripButton_mic.Text = "话筒录音";
            this.toolStripButton_mic.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_mic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_mic.Click += new System.EventHandler(this.toolStripButton_mic_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 85);
            // 
            // toolStripButton_play
            // 
            this.toolStripButton_play.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_play.Image")));
            this.toolStripButton_play.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_play.Name = "toolStripButton_play";
            this.toolStripButton_play.Size = new System.Drawing.Size(54, 82);
            this.toolStripButton_play.Text = "播放";
            this.toolStripButton_play.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_play.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_play.Click += new System.EventHandler(this.toolStripButton_play_Click);
            // 
            // toolStripButton_pause
            // 
            this.toolStripButton_pause.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_pause.Image")));
            this.toolStripButton_pause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_pause.Name = "toolStripButton_pause";
            this.toolStripButton_pause.Size = new System.Drawing.Size(54, 82);
            this.toolStripButton_pause.Text = "暂停";
            this.toolStripButton_pause.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_pause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_pause.Click += new System.EventHandler(this.toolStripButton_pause_Click);
            // 
            // toolStripButton_playstop
            // 
            this.toolStripButton_playstop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_playstop.Image")));
            this.toolStripButton_playstop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_playstop.Name = "toolStripButton_playstop";
            this.toolStripButton_playstop.Size = new System.Drawing.Size(54, 82);
            this.toolStripButton_playstop.Text = "终止";
            this.toolStripButton_playstop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_playstop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_playstop.Click += new System.EventHandler(this.toolStripButton_playstop_Click);
            // 
            // toolStripButton_exchange
            // 
            this.toolStripButton_exchange.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_exchange.Image")));
            this.toolStripButton_exchange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_exchange.Name = "toolStripButton_exchange";
            this.toolStripButton_exchange.Size = new System.Drawing.Size(54, 82);
            this.toolStripButton_exchange.Text = "转换";
            this.toolStripButton_exchange.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton_exchange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_exchange.ToolTipText = "转换为mp3";
            this.toolStripButton_exchange.Click += new System.EventHandler(this.toolStripButton_exchange_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 85);
            // 
            // toolStripLabel_rec
            // 
            this.toolStripLabel_rec.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.toolStripLabel_rec.BackgroundImage = global::BRANELOR.Properties.Resources.backgroundcolor;
            this.toolStripLabel_rec.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel_rec.ForeColor = System.Drawing.Color.Tomato;
            this.toolStripLabel_rec.Name = "toolStripLabel_rec";
            this.toolStripLabel_rec.Size = new System.Drawing.Size(66, 82);
            this.toolStripLabel_rec.Text = "00:00";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MusicSnap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 27F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 369);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_wave);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MusicSnap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "音乐录制";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MusicSnap_FormClosed);
            this.Load += new System.EventHandler(this.MusicSnap_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MusicSnap_Paint);
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sliderProgress)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_refresh)).EndInit();
            this.panel_wave.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sliderVolume)).EndInit();
            this.toolStrip_tool.ResumeLayout(false);
            this.toolStrip_tool.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Panel panel_wave;
        private pub.ToolStripEx toolStrip_tool;
        private System.Windows.Forms.ToolStripButton toolStripButton_path;
        private System.Windows.Forms.ToolStripButton toolStripButton_startrec;
        private System.Windows.Forms.ToolStripButton toolStripButton_pause;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.ToolStripButton toolStripButton_mic;
        private System.Windows.Forms.ComboBox comboBox_lst;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton toolStripButton_play;
        private System.Windows.Forms.ToolStripButton toolStripButton_playstop;
        private System.Windows.Forms.ToolStripButton toolStripButton_exchange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_rec;
        private System.Windows.Forms.Panel panel_draw;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox_refresh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TrackBar sliderProgress;
        private System.Windows.Forms.TrackBar sliderVolume;
    }
}
