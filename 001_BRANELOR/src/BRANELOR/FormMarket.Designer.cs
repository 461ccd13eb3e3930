namespace BRANELOR
{
    partial class FormMarket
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMarket));
            this.panel_market = new System.Windows.Forms.Panel();
            this.panel_qrcode = new System.Windows.Forms.Panel();
            this.label_msg = new System.Windows.Forms.Label();
            this.label_Times = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_pay = new System.Windows.Forms.Panel();
            this.label_market = new System.Windows.Forms.Label();
            this.label_pay_money = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox_goback = new System.Windows.Forms.PictureBox();
            this.linkLabel_pass = new System.Windows.Forms.LinkLabel();
            this.label_userpriv = new System.Windows.Forms.Label();
            this.Label_user = new System.Windows.Forms.Label();
            this.pictureBox_head = new System.Windows.Forms.PictureBox();
            this.button_pay = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label_money = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_line = new System.Windows.Forms.Panel();
            this.linkLabel_clause = new System.Windows.Forms.LinkLabel();
            this.checkBox_aggree = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            this.pictureBoxEx_3 = new BRANELOR.pub.PictureBoxEx(this.components);
            this.pictureBoxEx_1 = new BRANELOR.pub.PictureBoxEx(this.components);
            this.pictureBoxEx_2 = new BRANELOR.pub.PictureBoxEx(this.components);
            this.pictureBoxEx_6 = new BRANELOR.pub.PictureBoxEx(this.components);
            this.pictureBoxEx_5 = new BRANELOR.pub.PictureBoxEx(this.components);
            this.pictureBoxEx_4 = new BRANELOR.pub.PictureBoxEx(this.components);
            this.linkLabel_callback = new System.Windows.Forms.LinkLabel();
            this.pictureBox_info = new System.Windows.Forms.PictureBox();
            this.timer_round = new System.Windows.Forms.Timer(this.components);
            this.panel_market.SuspendLayout();
            this.panel_qrcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_goback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_head)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_info)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_market
            // 
            this.panel_market.BackColor = System.Drawing.Color.Transparent;
            this.panel_market.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_market.BackgroundImage")));
            this.panel_market.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_market.Controls.Add(this.panel_qrcode);
            this.panel_market.Controls.Add(this.linkLabel_pass);
            this.panel_market.Controls.Add(this.label_userpriv);
            this.panel_market.Controls.Add(this.Label_user);
            this.panel_market.Controls.Add(this.pictureBox_head);
            this.panel_market.Controls.Add(this.button_pay);
            this.panel_market.Controls.Add(this.label3);
            this.panel_market.Controls.Add(this.label_money);
            this.panel_market.Controls.Add(this.label1);
            this.panel_market.Controls.Add(this.panel_line);
            this.panel_market.Controls.Add(this.linkLabel_clause);
            this.panel_market.Controls.Add(this.checkBox_aggree);
            this.panel_market.Controls.Add(this.label7);
            this.panel_market.Controls.Add(this.pictureBox_close);
            this.panel_market.Controls.Add(this.pictureBoxEx_3);
            this.panel_market.Controls.Add(this.pictureBoxEx_1);
            this.panel_market.Controls.Add(this.pictureBoxEx_2);
            this.panel_market.Controls.Add(this.pictureBoxEx_6);
            this.panel_market.Controls.Add(this.pictureBoxEx_5);
            this.panel_market.Controls.Add(this.pictureBoxEx_4);
            this.panel_market.Controls.Add(this.linkLabel_callback);
            this.panel_market.Controls.Add(this.pictureBox_info);
            this.panel_market.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_market.Location = new System.Drawing.Point(0, 0);
            this.panel_market.Margin = new System.Windows.Forms.Padding(1);
            this.panel_market.Name = "panel_market";
            this.panel_market.Size = new System.Drawing.Size(1051, 671);
            this.panel_market.TabIndex = 0;
            this.panel_market.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_market_Paint);
            // 
            // panel_qrcode
            // 
            this.panel_qrcode.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel_qrcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_qrcode.Controls.Add(this.label_msg);
            this.panel_qrcode.Controls.Add(this.label_Times);
            this.panel_qrcode.Controls.Add(this.label6);
            this.panel_qrcode.Controls.Add(this.panel_pay);
            this.panel_qrcode.Controls.Add(this.label_market);
            this.panel_qrcode.Controls.Add(this.label_pay_money);
            this.panel_qrcode.Controls.Add(this.pictureBox1);
            this.panel_qrcode.Controls.Add(this.label5);
            this.panel_qrcode.Controls.Add(this.label4);
            this.panel_qrcode.Controls.Add(this.panel_top);
            this.panel_qrcode.Location = new System.Drawing.Point(785, 452);
            this.panel_qrcode.Margin = new System.Windows.Forms.Padding(0);
            this.panel_qrcode.Name = "panel_qrcode";
            this.panel_qrcode.Size = new System.Drawing.Size(1051, 671);
            this.panel_qrcode.TabIndex = 12;
            this.panel_qrcode.Visible = false;
            this.panel_qrcode.ForeColorChanged += new System.EventHandler(this.panel_qrcode_ForeColorChanged);
            this.panel_qrcode.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel_qrcode_Layout);
            // 
            // label_msg
            // 
            this.label_msg.AutoSize = true;
            this.label_msg.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.ForeColor = System.Drawing.Color.Tomato;
            this.label_msg.Location = new System.Drawing.Point(342, 593);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(374, 31);
            this.label_msg.TabIndex = 9;
            this.label_msg.Text = "支付成功，感谢您使用云思助手！";
            this.label_msg.Visible = false;
            // 
            // label_Times
            // 
            this.label_Times.AutoSize = true;
            this.label_Times.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Times.ForeColor = System.Drawing.Color.Red;
            this.label_Times.Location = new System.Drawing.Point(365, 528);
            this.label_Times.Name = "label_Times";
            this.label_Times.Size = new System.Drawing.Size(36, 27);
            this.label_Times.TabIndex = 8;
            this.label_Times.Text = "90";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(435, 527);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(192, 27);
            this.label6.TabIndex = 7;
            this.label6.Text = "请用支付宝扫码支付";
            // 
            // panel_pay
            // 
            this.panel_pay.Location = new System.Drawing.Point(342, 149);
            this.panel_pay.Name = "panel_pay";
            this.panel_pay.Size = new System.Drawing.Size(354, 361);
            this.panel_pay.TabIndex = 6;
            // 
            // label_market
            // 
            this.label_market.AutoSize = true;
            this.label_market.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_market.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_market.Location = new System.Drawing.Point(520, 86);
            this.label_market.Name = "label_market";
            this.label_market.Size = new System.Drawing.Size(124, 27);
            this.label_market.TabIndex = 5;
            this.label_market.Text = "购买1年套餐";
            // 
            // label_pay_money
            // 
            this.label_pay_money.AutoSize = true;
            this.label_pay_money.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_pay_money.ForeColor = System.Drawing.Color.DarkOrange;
            this.label_pay_money.Location = new System.Drawing.Point(444, 82);
            this.label_pay_money.Margin = new System.Windows.Forms.Padding(0);
            this.label_pay_money.Name = "label_pay_money";
            this.label_pay_money.Size = new System.Drawing.Size(60, 33);
            this.label_pay_money.TabIndex = 4;
            this.label_pay_money.Text = "100";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1049, 1);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DarkOrange;
            this.label5.Location = new System.Drawing.Point(430, 93);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 19);
            this.label5.TabIndex = 3;
            this.label5.Text = "¥";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label4.Location = new System.Drawing.Point(337, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 27);
            this.label4.TabIndex = 2;
            this.label4.Text = "支付金额：";
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label2);
            this.panel_top.Controls.Add(this.pictureBox_goback);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1049, 50);
            this.panel_top.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label2.Location = new System.Drawing.Point(48, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "返回上一步";
            // 
            // pictureBox_goback
            // 
            this.pictureBox_goback.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_goback.BackgroundImage")));
            this.pictureBox_goback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_goback.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_goback.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_goback.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_goback.Name = "pictureBox_goback";
            this.pictureBox_goback.Size = new System.Drawing.Size(46, 50);
            this.pictureBox_goback.TabIndex = 0;
            this.pictureBox_goback.TabStop = false;
            this.pictureBox_goback.Click += new System.EventHandler(this.pictureBox_goback_Click);
            this.pictureBox_goback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_goback_MouseDown);
            this.pictureBox_goback.MouseEnter += new System.EventHandler(this.pictureBox_goback_MouseEnter);
            this.pictureBox_goback.MouseLeave += new System.EventHandler(this.pictureBox_goback_MouseLeave);
            // 
            // linkLabel_pass
            // 
            this.linkLabel_pass.AutoSize = true;
            this.linkLabel_pass.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_pass.ForeColor = System.Drawing.Color.White;
            this.linkLabel_pass.LinkColor = System.Drawing.Color.White;
            this.linkLabel_pass.Location = new System.Drawing.Point(854, 22);
            this.linkLabel_pass.Name = "linkLabel_pass";
            this.linkLabel_pass.Size = new System.Drawing.Size(78, 24);
            this.linkLabel_pass.TabIndex = 20;
            this.linkLabel_pass.TabStop = true;
            this.linkLabel_pass.Text = "修改密码";
            this.linkLabel_pass.Visible = true;
            this.linkLabel_pass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_pass_LinkClicked);
            // 
            // label_userpriv
            // 
            this.label_userpriv.AutoSize = true;
            this.label_userpriv.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_userpriv.ForeColor = System.Drawing.Color.White;
            this.label_userpriv.Location = new System.Drawing.Point(339, 22);
            this.label_userpriv.Name = "label_userpriv";
            this.label_userpriv.Size = new System.Drawing.Size(492, 27);
            this.label_userpriv.TabIndex = 18;
            this.label_userpriv.Text = "享有权利：音频录制、摘录文字、搜索文件、使用题库";
            // 
            // Label_user
            // 
            this.Label_user.AutoSize = true;
            this.Label_user.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label_user.ForeColor = System.Drawing.SystemColors.Window;
            this.Label_user.Location = new System.Drawing.Point(88, 9);
            this.Label_user.Name = "Label_user";
            this.Label_user.Size = new System.Drawing.Size(64, 27);
            this.Label_user.TabIndex = 17;
            this.Label_user.Text = "XXXX";
            // 
            // pictureBox_head
            // 
            this.pictureBox_head.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_head.Image")));
            this.pictureBox_head.Location = new System.Drawing.Point(13, 12);
            this.pictureBox_head.Name = "pictureBox_head";
            this.pictureBox_head.Size = new System.Drawing.Size(50, 50);
            this.pictureBox_head.TabIndex = 16;
            this.pictureBox_head.TabStop = false;
            // 
            // button_pay
            // 
            this.button_pay.BackColor = System.Drawing.Color.Transparent;
            this.button_pay.BackgroundImage = global::BRANELOR.Properties.Resources.button_normal;
            this.button_pay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_pay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_pay.FlatAppearance.BorderSize = 0;
            this.button_pay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_pay.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_pay.ForeColor = System.Drawing.Color.Transparent;
            this.button_pay.Location = new System.Drawing.Point(392, 596);
            this.button_pay.Margin = new System.Windows.Forms.Padding(0);
            this.button_pay.Name = "button_pay";
            this.button_pay.Size = new System.Drawing.Size(161, 43);
            this.button_pay.TabIndex = 10;
            this.button_pay.Text = "立即支付";
            this.button_pay.UseVisualStyleBackColor = false;
            this.button_pay.Click += new System.EventHandler(this.button_pay_Click);
            this.button_pay.MouseEnter += new System.EventHandler(this.button_pay_MouseEnter);
            this.button_pay.MouseLeave += new System.EventHandler(this.button_pay_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(475, 547);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 20);
            this.label3.TabIndex = 9;
            this.label3.Text = "元";
            // 
            // label_money
            // 
            this.label_money.AutoSize = true;
            this.label_money.BackColor = System.Drawing.Color.Transparent;
            this.label_money.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_money.ForeColor = System.Drawing.Color.DarkOrange;
            this.label_money.Location = new System.Drawing.Point(403, 533);
            this.label_money.Margin = new System.Windows.Forms.Padding(0);
            this.label_money.Name = "label_money";
            this.label_money.Size = new System.Drawing.Size(80, 40);
            this.label_money.TabIndex = 8;
            this.label_money.Text = "XXX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DarkOrange;
            this.label1.Location = new System.Drawing.Point(387, 544);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 26);
            this.label1.TabIndex = 7;
            this.label1.Text = "¥";
            // 
            // panel_line
            // 
            this.panel_line.Location = new System.Drawing.Point(392, 522);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(200, 2);
            this.panel_line.TabIndex = 6;
            // 
            // linkLabel_clause
            // 
            this.linkLabel_clause.AutoSize = true;
            this.linkLabel_clause.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_clause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_clause.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_clause.Location = new System.Drawing.Point(489, 488);
            this.linkLabel_clause.Name = "linkLabel_clause";
            this.linkLabel_clause.Size = new System.Drawing.Size(129, 20);
            this.linkLabel_clause.TabIndex = 5;
            this.linkLabel_clause.TabStop = true;
            this.linkLabel_clause.Text = "《会员服务条款》";
            // 
            // checkBox_aggree
            // 
            this.checkBox_aggree.AutoSize = true;
            this.checkBox_aggree.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_aggree.Checked = true;
            this.checkBox_aggree.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_aggree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_aggree.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_aggree.Location = new System.Drawing.Point(392, 486);
            this.checkBox_aggree.Name = "checkBox_aggree";
            this.checkBox_aggree.Size = new System.Drawing.Size(106, 24);
            this.checkBox_aggree.TabIndex = 4;
            this.checkBox_aggree.Text = "同意并接受";
            this.checkBox_aggree.UseVisualStyleBackColor = false;
            this.checkBox_aggree.CheckedChanged += new System.EventHandler(this.checkBox_aggree_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(387, 452);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(403, 20);
            this.label7.TabIndex = 23;
            this.label7.Text = "说明：次数包购买后一年内有效,超出有效期未使用不续延。";
            // 
            // pictureBox_close
            // 
            this.pictureBox_close.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_close.BackgroundImage = global::BRANELOR.Properties.Resources.close_normal;
            this.pictureBox_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_close.Location = new System.Drawing.Point(1023, 3);
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_close.TabIndex = 0;
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Click += new System.EventHandler(this.pictureBox_close_Click);
            this.pictureBox_close.MouseEnter += new System.EventHandler(this.pictureBox_close_MouseEnter);
            this.pictureBox_close.MouseLeave += new System.EventHandler(this.pictureBox_close_MouseLeave);
            // 
            // pictureBoxEx_3
            // 
            this.pictureBoxEx_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEx_3.Location = new System.Drawing.Point(750, 96);
            this.pictureBoxEx_3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxEx_3.Name = "pictureBoxEx_3";
            this.pictureBoxEx_3.Size = new System.Drawing.Size(150, 150);
            this.pictureBoxEx_3.TabIndex = 15;
            this.pictureBoxEx_3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEx_right_MouseDown);
            this.pictureBoxEx_3.MouseEnter += new System.EventHandler(this.pictureBoxEx_right_MouseEnter);
            this.pictureBoxEx_3.MouseLeave += new System.EventHandler(this.pictureBoxEx_right_MouseLeave);
            // 
            // pictureBoxEx_1
            // 
            this.pictureBoxEx_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEx_1.Location = new System.Drawing.Point(388, 96);
            this.pictureBoxEx_1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxEx_1.Name = "pictureBoxEx_1";
            this.pictureBoxEx_1.Size = new System.Drawing.Size(150, 150);
            this.pictureBoxEx_1.TabIndex = 14;
            this.pictureBoxEx_1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEx_left_MouseDown);
            this.pictureBoxEx_1.MouseEnter += new System.EventHandler(this.pictureBoxEx_left_MouseEnter);
            this.pictureBoxEx_1.MouseLeave += new System.EventHandler(this.pictureBoxEx_left_MouseLeave);
            // 
            // pictureBoxEx_2
            // 
            this.pictureBoxEx_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEx_2.Location = new System.Drawing.Point(569, 96);
            this.pictureBoxEx_2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxEx_2.Name = "pictureBoxEx_2";
            this.pictureBoxEx_2.Size = new System.Drawing.Size(150, 150);
            this.pictureBoxEx_2.TabIndex = 13;
            this.pictureBoxEx_2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEx_middle_MouseDown);
            this.pictureBoxEx_2.MouseEnter += new System.EventHandler(this.pictureBoxEx_middle_MouseEnter);
            this.pictureBoxEx_2.MouseLeave += new System.EventHandler(this.pictureBoxEx_middle_MouseLeave);
            // 
            // pictureBoxEx_6
            // 
            this.pictureBoxEx_6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEx_6.Location = new System.Drawing.Point(750, 283);
            this.pictureBoxEx_6.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxEx_6.Name = "pictureBoxEx_6";
            this.pictureBoxEx_6.Size = new System.Drawing.Size(150, 150);
            this.pictureBoxEx_6.TabIndex = 17;
            this.pictureBoxEx_6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEx_6_MouseDown);
            this.pictureBoxEx_6.MouseEnter += new System.EventHandler(this.pictureBoxEx_6_MouseEnter);
            this.pictureBoxEx_6.MouseLeave += new System.EventHandler(this.pictureBoxEx_6_MouseLeave);
            // 
            // pictureBoxEx_5
            // 
            this.pictureBoxEx_5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEx_5.Location = new System.Drawing.Point(569, 283);
            this.pictureBoxEx_5.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxEx_5.Name = "pictureBoxEx_5";
            this.pictureBoxEx_5.Size = new System.Drawing.Size(150, 150);
            this.pictureBoxEx_5.TabIndex = 16;
            this.pictureBoxEx_5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEx_5_MouseDown);
            this.pictureBoxEx_5.MouseEnter += new System.EventHandler(this.pictureBoxEx_5_MouseEnter);
            this.pictureBoxEx_5.MouseLeave += new System.EventHandler(this.pictureBoxEx_5_MouseLeave);
            // 
            // pictureBoxEx_4
            // 
            this.pictureBoxEx_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEx_4.Location = new System.Drawing.Point(388, 283);
            this.pictureBoxEx_4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxEx_4.Name = "pictureBoxEx_4";
            this.pictureBoxEx_4.Size = new System.Drawing.Size(150, 150);
            this.pictureBoxEx_4.TabIndex = 15;
            this.pictureBoxEx_4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxEx_4_MouseDown);
            this.pictureBoxEx_4.MouseEnter += new System.EventHandler(this.pictureBoxEx_4_MouseEnter);
            this.pictureBoxEx_4.MouseLeave += new System.EventHandler(this.pictureBoxEx_4_MouseLeave);
            // 
            // linkLabel_callback
            // 
            this.linkLabel_callback.AutoSize = true;
            this.linkLabel_callback.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_callback.LinkColor = System.Drawing.Color.White;
            this.linkLabel_callback.Location = new System.Drawing.Point(89, 41);
            this.linkLabel_callback.Name = "linkLabel_callback";
            this.linkLabel_callback.Size = new System.Drawing.Size(78, 24);
            this.linkLabel_callback.TabIndex = 21;
            this.linkLabel_callback.TabStop = true;
            this.linkLabel_callback.Text = "问题反馈";
            this.linkLabel_callback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_callback_LinkClicked);
            // 
            // pictureBox_info
            // 
            this.pictureBox_info.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_info.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_info.BackgroundImage")));
            this.pictureBox_info.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_info.Location = new System.Drawing.Point(0, 68);
            this.pictureBox_info.Name = "pictureBox_info";
            this.pictureBox_info.Size = new System.Drawing.Size(341, 603);
            this.pictureBox_info.TabIndex = 11;
            this.pictureBox_info.TabStop = false;
            // 
            // timer_round
            // 
            this.timer_round.Interval = 1000;
            this.timer_round.Tick += new System.EventHandler(this.timer_round_Tick);
            // 
            // FormMarket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 671);
            this.Controls.Add(this.panel_market);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMarket";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "购买套餐";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMarket_FormClosed);
            this.Load += new System.EventHandler(this.FormMarket_Load);
            this.Shown += new System.EventHandler(this.FormMarket_Shown);
            this.panel_market.ResumeLayout(false);
            this.panel_market.PerformLayout();
            this.panel_qrcode.ResumeLayout(false);
            this.panel_qrcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_goback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_head)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_info)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_market;
        private System.Windows.Forms.PictureBox pictureBox_close;
        private System.Windows.Forms.CheckBox checkBox_aggree;
        private System.Windows.Forms.LinkLabel linkLabel_clause;
        private System.Windows.Forms.Panel panel_line;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_money;
        private System.Windows.Forms.Button button_pay;
        private System.Windows.Forms.PictureBox pictureBox_info;
        private System.Windows.Forms.Panel panel_qrcode;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.PictureBox pictureBox_goback;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_pay_money;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_market;
        private System.Windows.Forms.Panel panel_pay;
        private System.Windows.Forms.Label label6;
        private pub.PictureBoxEx pictureBoxEx_3;
        private pub.PictureBoxEx pictureBoxEx_1;
        private pub.PictureBoxEx pictureBoxEx_2;
        private System.Windows.Forms.Timer timer_round;
        private System.Windows.Forms.PictureBox pictureBox_head;
        private System.Windows.Forms.Label Label_user;
        private System.Windows.Forms.Label label_userpriv;
        private System.Windows.Forms.LinkLabel linkLabel_pass;
        private System.Windows.Forms.Label label_Times;
        private pub.PictureBoxEx pictureBoxEx_6;
        private pub.PictureBoxEx pictureBoxEx_5;
        private pub.PictureBoxEx pictureBoxEx_4;
        private System.Windows.Forms.Label label_msg;
        private System.Windows.Forms.LinkLabel linkLabel_callback;
        private System.Windows.Forms.Label label7;
    }
}
