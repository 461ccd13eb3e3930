namespace BRANELOR
{
    partial class FormAssistant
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_cut = new System.Windows.Forms.Button();
            this.button_translate = new System.Windows.Forms.Button();
            this.button_music = new System.Windows.Forms.Button();
            this.button_login = new System.Windows.Forms.Button();
            this.button_province = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_cut
            // 
            this.button_cut.Location = new System.Drawing.Point(12, 12);
            this.button_cut.Name = "button_cut";
            this.button_cut.Size = new System.Drawing.Size(100, 40);
            this.button_cut.TabIndex = 0;
            this.button_cut.Text = "智能匹配";
            this.button_cut.UseVisualStyleBackColor = true;
            this.button_cut.Click += new System.EventHandler(this.button_cut_Click);
            // 
            // button_translate
            // 
            this.button_translate.Location = new System.Drawing.Point(118, 12);
            this.button_translate.Name = "button_translate";
            this.button_translate.Size = new System.Drawing.Size(100, 40);
            this.button_translate.TabIndex = 1;
            this.button_translate.Text = "截图翻译";
            this.button_translate.UseVisualStyleBackColor = true;
            this.button_translate.Click += new System.EventHandler(this.button_translate_Click);
            // 
            // button_music
            // 
            this.button_music.Location = new System.Drawing.Point(224, 12);
            this.button_music.Name = "button_music";
            this.button_music.Size = new System.Drawing.Size(100, 40);
            this.button_music.TabIndex = 2;
            this.button_music.Text = "录音";
            this.button_music.UseVisualStyleBackColor = true;
            this.button_music.Click += new System.EventHandler(this.button_music_Click);
            // 
            // button_login
            // 
            this.button_login.Location = new System.Drawing.Point(330, 12);
            this.button_login.Name = "button_login";
            this.button_login.Size = new System.Drawing.Size(100, 40);
            this.button_login.TabIndex = 3;
            this.button_login.Text = "用户登录";
            this.button_login.UseVisualStyleBackColor = true;
            this.button_login.Click += new System.EventHandler(this.button_login_Click);
            // 
            // button_province
            // 
            this.button_province.Location = new System.Drawing.Point(436, 12);
            this.button_province.Name = "button_province";
            this.button_province.Size = new System.Drawing.Size(100, 40);
            this.button_province.TabIndex = 4;
            this.button_province.Text = "选择省份";
            this.button_province.UseVisualStyleBackColor = true;
            this.button_province.Click += new System.EventHandler(this.button_province_Click);
            // 
            // FormAssistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 64);
            this.Controls.Add(this.button_cut);
            this.Controls.Add(this.button_translate);
            this.Controls.Add(this.button_music);
            this.Controls.Add(this.button_login);
            this.Controls.Add(this.button_province);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAssistant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "云思助手";
            this.Load += new System.EventHandler(this.FormAssistant_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_cut;
        private System.Windows.Forms.Button button_translate;
        private System.Windows.Forms.Button button_music;
        private System.Windows.Forms.Button button_login;
        private System.Windows.Forms.Button button_province;
    }
}
