namespace SolsaRex.查询
{
    partial class Province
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lb8 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.Lb7 = new System.Windows.Forms.LinkLabel();
            this.Lb6 = new System.Windows.Forms.LinkLabel();
            this.Lb4 = new System.Windows.Forms.LinkLabel();
            this.Lb2 = new System.Windows.Forms.LinkLabel();
            this.Lb1 = new System.Windows.Forms.LinkLabel();
            this.Lb5 = new System.Windows.Forms.LinkLabel();
            this.Lb3 = new System.Windows.Forms.LinkLabel();
            this.Lb13 = new System.Windows.Forms.LinkLabel();
            this.Lb12 = new System.Windows.Forms.LinkLabel();
            this.Lb11 = new System.Windows.Forms.LinkLabel();
            this.Lb10 = new System.Windows.Forms.LinkLabel();
            this.Lb9 = new System.Windows.Forms.LinkLabel();
            this.Lb14 = new System.Windows.Forms.LinkLabel();
            this.Lb15 = new System.Windows.Forms.LinkLabel();
            this.Lb18 = new System.Windows.Forms.LinkLabel();
            this.Lb17 = new System.Windows.Forms.LinkLabel();
            this.Lb16 = new System.Windows.Forms.LinkLabel();
            this.Lb21 = new System.Windows.Forms.LinkLabel();
            this.Lb20 = new System.Windows.Forms.LinkLabel();
            this.Lb19 = new System.Windows.Forms.LinkLabel();
            this.Lb26 = new System.Windows.Forms.LinkLabel();
            this.Lb22 = new System.Windows.Forms.LinkLabel();
            this.Lb25 = new System.Windows.Forms.LinkLabel();
            this.Lb24 = new System.Windows.Forms.LinkLabel();
            this.Lb23 = new System.Windows.Forms.LinkLabel();
            this.Lb31 = new System.Windows.Forms.LinkLabel();
            this.Lb30 = new System.Windows.Forms.LinkLabel();
            this.Lb29 = new System.Windows.Forms.LinkLabel();
            this.Lb28 = new System.Windows.Forms.LinkLabel();
            this.Lb27 = new System.Windows.Forms.LinkLabel();
            this.Lb32 = new System.Windows.Forms.LinkLabel();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            this.SuspendLayout();
            // 
            // Lb8
            // 
            this.Lb8.AutoSize = true;
            this.Lb8.BackColor = System.Drawing.Color.Transparent;
            this.Lb8.Location = new System.Drawing.Point(22, 103);
            this.Lb8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb8.Name = "Lb8";
            this.Lb8.Size = new System.Drawing.Size(69, 20);
            this.Lb8.TabIndex = 0;
            this.Lb8.TabStop = true;
            this.Lb8.Tag = "8";
            this.Lb8.Text = "黑龙江";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.DeepPink;
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 27);
            this.label1.TabIndex = 1;
            this.label1.Text = "选择省份";
            // 
            // Lb7
            // 
            this.Lb7.AutoSize = true;
            this.Lb7.BackColor = System.Drawing.Color.Transparent;
            this.Lb7.Location = new System.Drawing.Point(364, 59);
            this.Lb7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb7.Name = "Lb7";
            this.Lb7.Size = new System.Drawing.Size(49, 20);
            this.Lb7.TabIndex = 2;
            this.Lb7.TabStop = true;
            this.Lb7.Tag = "7";
            this.Lb7.Text = "吉林";
            // 
            // Lb6
            // 
            this.Lb6.AutoSize = true;
            this.Lb6.BackColor = System.Drawing.Color.Transparent;
            this.Lb6.Location = new System.Drawing.Point(307, 59);
            this.Lb6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb6.Name = "Lb6";
            this.Lb6.Size = new System.Drawing.Size(49, 20);
            this.Lb6.TabIndex = 3;
            this.Lb6.TabStop = true;
            this.Lb6.Tag = "6";
            this.Lb6.Text = "辽宁";
            // 
            // Lb4
            // 
            this.Lb4.AutoSize = true;
            this.Lb4.BackColor = System.Drawing.Color.Transparent;
            this.Lb4.Location = new System.Drawing.Point(193, 59);
            this.Lb4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb4.Name = "Lb4";
            this.Lb4.Size = new System.Drawing.Size(49, 20);
            this.Lb4.TabIndex = 7;
            this.Lb4.TabStop = true;
            this.Lb4.Tag = "4";
            this.Lb4.Text = "山西";
            // 
            // Lb2
            // 
            this.Lb2.AutoSize = true;
            this.Lb2.BackColor = System.Drawing.Color.Transparent;
            this.Lb2.Location = new System.Drawing.Point(79, 59);
            this.Lb2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb2.Name = "Lb2";
            this.Lb2.Size = new System.Drawing.Size(49, 20);
            this.Lb2.TabIndex = 6;
            this.Lb2.TabStop = true;
            this.Lb2.Tag = "2";
            this.Lb2.Text = "天津";
            // 
            // Lb1
            // 
            this.Lb1.AutoSize = true;
            this.Lb1.BackColor = System.Drawing.Color.Transparent;
            this.Lb1.Location = new System.Drawing.Point(22, 59);
            this.Lb1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb1.Name = "Lb1";
            this.Lb1.Size = new System.Drawing.Size(49, 20);
            this.Lb1.TabIndex = 5;
            this.Lb1.TabStop = true;
            this.Lb1.Tag = "1";
            this.Lb1.Text = "北京";
            // 
            // Lb5
            // 
            this.Lb5.AutoSize = true;
            this.Lb5.BackColor = System.Drawing.Color.Transparent;
            this.Lb5.Location = new System.Drawing.Point(250, 59);
            this.Lb5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb5.Name = "Lb5";
            this.Lb5.Size = new System.Drawing.Size(49, 20);
            this.Lb5.TabIndex = 9;
            this.Lb5.TabStop = true;
            this.Lb5.Tag = "5";
            this.Lb5.Text = "内蒙";
            // 
            // Lb3
            // 
            this.Lb3.AutoSize = true;
            this.Lb3.BackColor = System.Drawing.Color.Transparent;
            this.Lb3.Location = new System.Drawing.Point(136, 59);
            this.Lb3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb3.Name = "Lb3";
            this.Lb3.Size = new System.Drawing.Size(49, 20);
            this.Lb3.TabIndex = 8;
            this.Lb3.TabStop = true;
            this.Lb3.Tag = "3";
            this.Lb3.Text = "河北";
            // 
            // Lb13
            // 
            this.Lb13.AutoSize = true;
            this.Lb13.BackColor = System.Drawing.Color.Transparent;
            this.Lb13.Location = new System.Drawing.Point(307, 103);
            this.Lb13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb13.Name = "Lb13";
            this.Lb13.Size = new System.Drawing.Size(49, 20);
            this.Lb13.TabIndex = 15;
            this.Lb13.TabStop = true;
            this.Lb13.Tag = "13";
            this.Lb13.Text = "福建";
            // 
            // Lb12
            // 
            this.Lb12.AutoSize = true;
            this.Lb12.BackColor = System.Drawing.Color.Transparent;
            this.Lb12.Location = new System.Drawing.Point(250, 103);
            this.Lb12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb12.Name = "Lb12";
            this.Lb12.Size = new System.Drawing.Size(49, 20);
            this.Lb12.TabIndex = 14;
            this.Lb12.TabStop = true;
            this.Lb12.Tag = "12";
            this.Lb12.Text = "安徽";
            // 
            // Lb11
            // 
            this.Lb11.AutoSize = true;
            this.Lb11.BackColor = System.Drawing.Color.Transparent;
            this.Lb11.Location = new System.Drawing.Point(193, 103);
            this.Lb11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb11.Name = "Lb11";
            this.Lb11.Size = new System.Drawing.Size(49, 20);
            this.Lb11.TabIndex = 13;
            this.Lb11.TabStop = true;
            this.Lb11.Tag = "11";
            this.Lb11.Text = "浙江";
            // 
            // Lb10
            // 
            this.Lb10.AutoSize = true;
            this.Lb10.BackColor = System.Drawing.Color.Transparent;
            this.Lb10.Location = new System.Drawing.Point(136, 103);
            this.Lb10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb10.Name = "Lb10";
            this.Lb10.Size = new System.Drawing.Size(49, 20);
            this.Lb10.TabIndex = 12;
            this.Lb10.TabStop = true;
            this.Lb10.Tag = "10";
            this.Lb10.Text = "江苏";
            // 
            // Lb9
            // 
            this.Lb9.AutoSize = true;
            this.Lb9.BackColor = System.Drawing.Color.Transparent;
            this.Lb9.Location = new System.Drawing.Point(84, 103);
            this.Lb9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb9.Name = "Lb9";
            this.Lb9.Size = new System.Drawing.Size(49, 20);
            this.Lb9.TabIndex = 11;
            this.Lb9.TabStop = true;
            this.Lb9.Tag = "9";
            this.Lb9.Text = "上海";
            // 
            // Lb14
            // 
            this.Lb14.AutoSize = true;
            this.Lb14.BackColor = System.Drawing.Color.Transparent;
            this.Lb14.Location = new System.Drawing.Point(364, 103);
            this.Lb14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb14.Name = "Lb14";
            this.Lb14.Size = new System.Drawing.Size(49, 20);
            this.Lb14.TabIndex = 16;
            this.Lb14.TabStop = true;
            this.Lb14.Tag = "14";
            this.Lb14.Text = "江西";
            // 
            // Lb15
            // 
            this.Lb15.AutoSize = true;
            this.Lb15.BackColor = System.Drawing.Color.Transparent;
            this.Lb15.Location = new System.Drawing.Point(22, 143);
            this.Lb15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb15.Name = "Lb15";
            this.Lb15.Size = new System.Drawing.Size(49, 20);
            this.Lb15.TabIndex = 17;
            this.Lb15.TabStop = true;
            this.Lb15.Tag = "15";
            this.Lb15.Text = "山东";
            // 
            // Lb18
            // 
            this.Lb18.AutoSize = true;
            this.Lb18.BackColor = System.Drawing.Color.Transparent;
            this.Lb18.Location = new System.Drawing.Point(193, 143);
            this.Lb18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb18.Name = "Lb18";
            this.Lb18.Size = new System.Drawing.Size(49, 20);
            this.Lb18.TabIndex = 22;
            this.Lb18.TabStop = true;
            this.Lb18.Tag = "18";
            this.Lb18.Text = "湖南";
            // 
            // Lb17
            // 
            this.Lb17.AutoSize = true;
            this.Lb17.BackColor = System.Drawing.Color.Transparent;
            this.Lb17.Location = new System.Drawing.Point(136, 143);
            this.Lb17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb17.Name = "Lb17";
            this.Lb17.Size = new System.Drawing.Size(49, 20);
            this.Lb17.TabIndex = 21;
            this.Lb17.TabStop = true;
            this.Lb17.Tag = "17";
            this.Lb17.Text = "湖北";
            // 
            // Lb16
            // 
            this.Lb16.AutoSize = true;
            this.Lb16.BackColor = System.Drawing.Color.Transparent;
            this.Lb16.Location = new System.Drawing.Point(79, 143);
            this.Lb16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb16.Name = "Lb16";
            this.Lb16.Size = new System.Drawing.Size(49, 20);
            this.Lb16.TabIndex = 19;
            this.Lb16.TabStop = true;
            this.Lb16.Tag = "16";
            this.Lb16.Text = "河南";
            // 
            // Lb21
            // 
            this.Lb21.AutoSize = true;
            this.Lb21.BackColor = System.Drawing.Color.Transparent;
            this.Lb21.Location = new System.Drawing.Point(364, 143);
            this.Lb21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb21.Name = "Lb21";
            this.Lb21.Size = new System.Drawing.Size(49, 20);
            this.Lb21.TabIndex = 26;
            this.Lb21.TabStop = true;
            this.Lb21.Tag = "21";
            this.Lb21.Text = "海南";
            // 
            // Lb20
            // 
            this.Lb20.AutoSize = true;
            this.Lb20.BackColor = System.Drawing.Color.Transparent;
            this.Lb20.Location = new System.Drawing.Point(307, 143);
            this.Lb20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb20.Name = "Lb20";
            this.Lb20.Size = new System.Drawing.Size(49, 20);
            this.Lb20.TabIndex = 25;
            this.Lb20.TabStop = true;
            this.Lb20.Tag = "20";
            this.Lb20.Text = "广西";
            // 
            // Lb19
            // 
            this.Lb19.AutoSize = true;
            this.Lb19.BackColor = System.Drawing.Color.Transparent;
            this.Lb19.Location = new System.Drawing.Point(250, 143);
            this.Lb19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb19.Name = "Lb19";
            this.Lb19.Size = new System.Drawing.Size(49, 20);
            this.Lb19.TabIndex = 24;
            this.Lb19.TabStop = true;
            this.Lb19.Tag = "19";
            this.Lb19.Text = "广东";
            // 
            // Lb26
            // 
            this.Lb26.AutoSize = true;
            this.Lb26.BackColor = System.Drawing.Color.Transparent;
            this.Lb26.Location = new System.Drawing.Point(255, 184);
            this.Lb26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb26.Name = "Lb26";
            this.Lb26.Size = new System.Drawing.Size(49, 20);
            this.Lb26.TabIndex = 34;
            this.Lb26.TabStop = true;
            this.Lb26.Tag = "26";
            this.Lb26.Text = "西藏";
            // 
            // Lb22
            // 
            this.Lb22.AutoSize = true;
            this.Lb22.BackColor = System.Drawing.Color.Transparent;
            this.Lb22.Location = new System.Drawing.Point(22, 184);
            this.Lb22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb22.Name = "Lb22";
            this.Lb22.Size = new System.Drawing.Size(49, 20);
            this.Lb22.TabIndex = 33;
            this.Lb22.TabStop = true;
            this.Lb22.Tag = "22";
            this.Lb22.Text = "重庆";
            // 
            // Lb25
            // 
            this.Lb25.AutoSize = true;
            this.Lb25.BackColor = System.Drawing.Color.Transparent;
            this.Lb25.Location = new System.Drawing.Point(198, 184);
            this.Lb25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb25.Name = "Lb25";
            this.Lb25.Size = new System.Drawing.Size(49, 20);
            this.Lb25.TabIndex = 32;
            this.Lb25.TabStop = true;
            this.Lb25.Tag = "25";
            this.Lb25.Text = "云南";
            // 
            // Lb24
            // 
            this.Lb24.AutoSize = true;
            this.Lb24.BackColor = System.Drawing.Color.Transparent;
            this.Lb24.Location = new System.Drawing.Point(141, 184);
            this.Lb24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb24.Name = "Lb24";
            this.Lb24.Size = new System.Drawing.Size(49, 20);
            this.Lb24.TabIndex = 31;
            this.Lb24.TabStop = true;
            this.Lb24.Tag = "24";
            this.Lb24.Text = "贵州";
            // 
            // Lb23
            // 
            this.Lb23.AutoSize = true;
            this.Lb23.BackColor = System.Drawing.Color.Transparent;
            this.Lb23.Location = new System.Drawing.Point(84, 184);
            this.Lb23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb23.Name = "Lb23";
            this.Lb23.Size = new System.Drawing.Size(49, 20);
            this.Lb23.TabIndex = 30;
            this.Lb23.TabStop = true;
            this.Lb23.Tag = "23";
            this.Lb23.Text = "四川";
            // 
            // Lb31
            // 
            this.Lb31.AutoSize = true;
            this.Lb31.BackColor = System.Drawing.Color.Transparent;
            this.Lb31.Location = new System.Drawing.Point(141, 229);
            this.Lb31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb31.Name = "Lb31";
            this.Lb31.Size = new System.Drawing.Size(49, 20);
            this.Lb31.TabIndex = 40;
            this.Lb31.TabStop = true;
            this.Lb31.Tag = "31";
            this.Lb31.Text = "新疆";
            // 
            // Lb30
            // 
            this.Lb30.AutoSize = true;
            this.Lb30.BackColor = System.Drawing.Color.Transparent;
            this.Lb30.Location = new System.Drawing.Point(84, 229);
            this.Lb30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb30.Name = "Lb30";
            this.Lb30.Size = new System.Drawing.Size(49, 20);
            this.Lb30.TabIndex = 39;
            this.Lb30.TabStop = true;
            this.Lb30.Tag = "30";
            this.Lb30.Text = "宁夏";
            // 
            // Lb29
            // 
            this.Lb29.AutoSize = true;
            this.Lb29.BackColor = System.Drawing.Color.Transparent;
            this.Lb29.Location = new System.Drawing.Point(22, 229);
            this.Lb29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb29.Name = "Lb29";
            this.Lb29.Size = new System.Drawing.Size(49, 20);
            this.Lb29.TabIndex = 38;
            this.Lb29.TabStop = true;
            this.Lb29.Tag = "29";
            this.Lb29.Text = "青海";
            // 
            // Lb28
            // 
            this.Lb28.AutoSize = true;
            this.Lb28.BackColor = System.Drawing.Color.Transparent;
            this.Lb28.Location = new System.Drawing.Point(364, 184);
            this.Lb28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb28.Name = "Lb28";
            this.Lb28.Size = new System.Drawing.Size(49, 20);
            this.Lb28.TabIndex = 37;
            this.Lb28.TabStop = true;
            this.Lb28.Tag = "28";
            this.Lb28.Text = "甘肃";
            // 
            // Lb27
            // 
            this.Lb27.AutoSize = true;
            this.Lb27.BackColor = System.Drawing.Color.Transparent;
            this.Lb27.Location = new System.Drawing.Point(307, 184);
            this.Lb27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb27.Name = "Lb27";
            this.Lb27.Size = new System.Drawing.Size(49, 20);
            this.Lb27.TabIndex = 36;
            this.Lb27.TabStop = true;
            this.Lb27.Tag = "27";
            this.Lb27.Text = "陕西";
            // 
            // Lb32
            // 
            this.Lb32.AutoSize = true;
            this.Lb32.BackColor = System.Drawing.Color.Transparent;
            this.Lb32.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lb32.Location = new System.Drawing.Point(198, 229);
            this.Lb32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lb32.Name = "Lb32";
            this.Lb32.Size = new System.Drawing.Size(51, 20);
            this.Lb32.TabIndex = 42;
            this.Lb32.TabStop = true;
            this.Lb32.Tag = "32";
            this.Lb32.Text = "全国";
            // 
            // pictureBox_close
            // 
            this.pictureBox_close.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_close.BackgroundImage = global::BRANELOR.Properties.Resources.close_red_normal;
            this.pictureBox_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_close.Location = new System.Drawing.Point(398, 0);
            this.pictureBox_close.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_close.TabIndex = 41;
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Click += new System.EventHandler(this.pictureBox_close_Click);
            this.pictureBox_close.MouseEnter += new System.EventHandler(this.pictureBox_close_MouseEnter);
            this.pictureBox_close.MouseLeave += new System.EventHandler(this.pictureBox_close_MouseLeave);
            // 
            // Province
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Lb32);
            this.Controls.Add(this.pictureBox_close);
            this.Controls.Add(this.Lb31);
            this.Controls.Add(this.Lb30);
            this.Controls.Add(this.Lb29);
            this.Controls.Add(this.Lb28);
            this.Controls.Add(this.Lb27);
            this.Controls.Add(this.Lb26);
            this.Controls.Add(this.Lb22);
            this.Controls.Add(this.Lb25);
            this.Controls.Add(this.Lb24);
            this.Controls.Add(this.Lb23);
            this.Controls.Add(this.Lb21);
            this.Controls.Add(this.Lb20);
            this.Controls.Add(this.Lb19);
            this.Controls.Add(this.Lb18);
            this.Controls.Add(this.Lb17);
            this.Controls.Add(this.Lb16);
            this.Controls.Add(this.Lb15);
            this.Controls.Add(this.Lb14);
            this.Controls.Add(this.Lb13);
            this.Controls.Add(this.Lb12);
            this.Controls.Add(this.Lb11);
            this.Controls.Add(this.Lb10);
            this.Controls.Add(this.Lb9);
            this.Controls.Add(this.Lb5);
            this.Controls.Add(this.Lb3);
            this.Controls.Add(this.Lb4);
            this.Controls.Add(this.Lb2);
            this.Controls.Add(this.Lb1);
            this.Controls.Add(this.Lb6);
            this.Controls.Add(this.Lb7);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Lb8);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Province";
            this.Size = new System.Drawing.Size(423, 272);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel Lb8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel Lb7;
        private System.Windows.Forms.LinkLabel Lb6;
        private System.Windows.Forms.LinkLabel Lb4;
        private System.Windows.Forms.LinkLabel Lb2;
        private System.Windows.Forms.LinkLabel Lb1;
        private System.Windows.Forms.LinkLabel Lb5;
        private System.Windows.Forms.LinkLabel Lb3;
        private System.Windows.Forms.LinkLabel Lb13;
        private System.Windows.Forms.LinkLabel Lb12;
        private System.Windows.Forms.LinkLabel Lb11;
        private System.Windows.Forms.LinkLabel Lb10;
        private System.Windows.Forms.LinkLabel Lb9;
        private System.Windows.Forms.LinkLabel Lb14;
        private System.Windows.Forms.LinkLabel Lb15;
        private System.Windows.Forms.LinkLabel Lb18;
        private System.Windows.Forms.LinkLabel Lb17;
        private System.Windows.Forms.LinkLabel Lb16;
        private System.Windows.Forms.LinkLabel Lb21;
        private System.Windows.Forms.LinkLabel Lb20;
        private System.Windows.Forms.LinkLabel Lb19;
        private System.Windows.Forms.LinkLabel Lb26;
        private System.Windows.Forms.LinkLabel Lb22;
        private System.Windows.Forms.LinkLabel Lb25;
        private System.Windows.Forms.LinkLabel Lb24;
        private System.Windows.Forms.LinkLabel Lb23;
        private System.Windows.Forms.LinkLabel Lb31;
        private System.Windows.Forms.LinkLabel Lb30;
        private System.Windows.Forms.LinkLabel Lb29;
        private System.Windows.Forms.LinkLabel Lb28;
        private System.Windows.Forms.LinkLabel Lb27;
        private System.Windows.Forms.PictureBox pictureBox_close;
        private System.Windows.Forms.LinkLabel Lb32;
    }
}
