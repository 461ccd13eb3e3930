namespace BRANELOR
{
    partial class mchLogin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( mchLogin ) );
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel_pay = new System.Windows.Forms.LinkLabel();
            this.button_test = new System.Windows.Forms.Button();
            this.button_login = new System.Windows.Forms.Button();
            this.label_times = new System.Windows.Forms.Label();
            this.pictureBox_acct = new System.Windows.Forms.PictureBox();
            this.textBox_acct = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.pictureBox_acct ) ).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::BRANELOR.Properties.Resources.backgroundcolor;
            this.panel1.Controls.Add( this.linkLabel_pay );
            this.panel1.Controls.Add( this.button_test );
            this.panel1.Controls.Add( this.button_login );
            this.panel1.Controls.Add( this.label_times );
            this.panel1.Controls.Add( this.pictureBox_acct );
            this.panel1.Controls.Add( this.textBox_acct );
            this.panel1.Controls.Add( this.label2 );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point( 0, 0 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 582, 353 );
            this.panel1.TabIndex = 0;
            // 
            // linkLabel_pay
            // 
            this.linkLabel_pay.AutoSize = true;
            this.linkLabel_pay.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_pay.Font = new System.Drawing.Font( "宋体", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.linkLabel_pay.Location = new System.Drawing.Point( 189, 315 );
            this.linkLabel_pay.Name = "linkLabel_pay";
            this.linkLabel_pay.Size = new System.Drawing.Size( 187, 29 );
            this.linkLabel_pay.TabIndex = 12;
            this.linkLabel_pay.TabStop = true;
            this.linkLabel_pay.Text = "点此充值续费";
            this.linkLabel_pay.Visible = false;
            this.linkLabel_pay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkLabel_pay_LinkClicked );
            // 
            // button_test
            // 
            this.button_test.BackColor = System.Drawing.Color.Transparent;
            this.button_test.FlatAppearance.BorderSize = 0;
            this.button_test.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.button_test.Location = new System.Drawing.Point( 321, 206 );
            this.button_test.Name = "button_test";
            this.button_test.Size = new System.Drawing.Size( 111, 44 );
            this.button_test.TabIndex = 10;
            this.button_test.Text = "退出&C";
            this.button_test.UseVisualStyleBackColor = false;
            this.button_test.Click += new System.EventHandler( this.button_test_Click );
            // 
            // button_login
            // 
            this.button_login.BackColor = System.Drawing.Color.Transparent;
            this.button_login.FlatAppearance.BorderSize = 0;
            this.button_login.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.button_login.Location = new System.Drawing.Point( 169, 206 );
            this.button_login.Name = "button_login";
            this.button_login.Size = new System.Drawing.Size( 111, 44 );
            this.button_login.TabIndex = 9;
            this.button_login.Text = "登录&O";
            this.button_login.UseVisualStyleBackColor = false;
            this.button_login.Click += new System.EventHandler( this.button_login_Click );
            // 
            // label_times
            // 
            this.label_times.AutoSize = true;
            this.label_times.BackColor = System.Drawing.Color.Transparent;
            this.label_times.Font = new System.Drawing.Font( "宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label_times.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_times.Location = new System.Drawing.Point( 169, 121 );
            this.label_times.Name = "label_times";
            this.label_times.Size = new System.Drawing.Size( 243, 27 );
            this.label_times.TabIndex = 8;
            this.label_times.Text = "可试用次数：200次";
            // 
            // pictureBox_acct
            // 
            this.pictureBox_acct.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_acct.BackgroundImage = global::BRANELOR.Properties.Resources.正式会员;
            this.pictureBox_acct.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_acct.Location = new System.Drawing.Point( 361, 42 );
            this.pictureBox_acct.Name = "pictureBox_acct";
            this.pictureBox_acct.Size = new System.Drawing.Size( 130, 37 );
            this.pictureBox_acct.TabIndex = 7;
            this.pictureBox_acct.TabStop = false;
            // 
            // textBox_acct
            // 
            this.textBox_acct.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_acct.Font = new System.Drawing.Font( "宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.textBox_acct.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_acct.Location = new System.Drawing.Point( 169, 45 );
            this.textBox_acct.Name = "textBox_acct";
            this.textBox_acct.ReadOnly = true;
            this.textBox_acct.Size = new System.Drawing.Size( 186, 30 );
            this.textBox_acct.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font( "微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.label2.Location = new System.Drawing.Point( 85, 47 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 93, 27 );
            this.label2.TabIndex = 5;
            this.label2.Text = "登录ID：";
            // 
            // mchLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 10F, 20F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 582, 353 );
            this.Controls.Add( this.panel1 );
            this.Font = new System.Drawing.Font( "宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "mchLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件登录";
            this.TopMost = true;
            this.Load += new System.EventHandler( this.mchLogin_Load );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.pictureBox_acct ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_acct;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox_acct;
        private System.Windows.Forms.Label label_times;
        private System.Windows.Forms.Button button_test;
        private System.Windows.Forms.Button button_login;
        private System.Windows.Forms.LinkLabel linkLabel_pay;
    }
}
