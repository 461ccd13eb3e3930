namespace BRANELOR
{
    partial class Translate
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Translate));
            this.panel_information = new System.Windows.Forms.Panel();
            this.panel_language = new System.Windows.Forms.Panel();
            this.button_panel_close = new System.Windows.Forms.Button();
            this.linkLabel_jav = new System.Windows.Forms.LinkLabel();
            this.label23 = new System.Windows.Forms.Label();
            this.linkLabel_ir = new System.Windows.Forms.LinkLabel();
            this.linkLabel_id = new System.Windows.Forms.LinkLabel();
            this.label22 = new System.Windows.Forms.Label();
            this.linkLabel_snd = new System.Windows.Forms.LinkLabel();
            this.linkLabel_syr = new System.Windows.Forms.LinkLabel();
            this.linkLabel_heb = new System.Windows.Forms.LinkLabel();
            this.label21 = new System.Windows.Forms.Label();
            this.linkLabel_wel = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ukr = new System.Windows.Forms.LinkLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.linkLabel_tuk = new System.Windows.Forms.LinkLabel();
            this.linkLabel_tam = new System.Windows.Forms.LinkLabel();
            this.linkLabel_tr = new System.Windows.Forms.LinkLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.linkLabel_sco = new System.Windows.Forms.LinkLabel();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.linkLabel_twi = new System.Windows.Forms.LinkLabel();
            this.linkLabel_nya = new System.Windows.Forms.LinkLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.linkLabel_nep = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.linkLabel_ben = new System.Windows.Forms.LinkLabel();
            this.linkLabel_bur = new System.Windows.Forms.LinkLabel();
            this.linkLabel_may = new System.Windows.Forms.LinkLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.linkLabel_kin = new System.Windows.Forms.LinkLabel();
            this.linkLabel_lit = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ltz = new System.Windows.Forms.LinkLabel();
            this.linkLabel_lao = new System.Windows.Forms.LinkLabel();
            this.linkLabel_lat = new System.Windows.Forms.LinkLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.linkLabel_kur = new System.Windows.Forms.LinkLabel();
            this.linkLabel_hrv = new System.Windows.Forms.LinkLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.linkLabel_cat = new System.Windows.Forms.LinkLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.linkLabel_geo = new System.Windows.Forms.LinkLabel();
            this.linkLabel_kon = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkLabel_fil = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.linkLabel_tso = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel_vie = new System.Windows.Forms.LinkLabel();
            this.linkLabel_cht = new System.Windows.Forms.LinkLabel();
            this.linkLabel_hu = new System.Windows.Forms.LinkLabel();
            this.linkLabel_swe = new System.Windows.Forms.LinkLabel();
            this.linkLabel_slo = new System.Windows.Forms.LinkLabel();
            this.linkLabel_rom = new System.Windows.Forms.LinkLabel();
            this.linkLabel_cs = new System.Windows.Forms.LinkLabel();
            this.linkLabel_fin = new System.Windows.Forms.LinkLabel();
            this.linkLabel_dan = new System.Windows.Forms.LinkLabel();
            this.linkLabel_est = new System.Windows.Forms.LinkLabel();
            this.linkLabel_bul = new System.Windows.Forms.LinkLabel();
            this.linkLabel_pl = new System.Windows.Forms.LinkLabel();
            this.linkLabel_nl = new System.Windows.Forms.LinkLabel();
            this.linkLabel_el = new System.Windows.Forms.LinkLabel();
            this.linkLabel_it = new System.Windows.Forms.LinkLabel();
            this.linkLabel_de = new System.Windows.Forms.LinkLabel();
            this.linkLabel_pt = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ru = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ara = new System.Windows.Forms.LinkLabel();
            this.linkLabel_th = new System.Windows.Forms.LinkLabel();
            this.linkLabel_spa = new System.Windows.Forms.LinkLabel();
            this.linkLabel_fra = new System.Windows.Forms.LinkLabel();
            this.linkLabel_kor = new System.Windows.Forms.LinkLabel();
            this.linkLabel_jp = new System.Windows.Forms.LinkLabel();
            this.linkLabel_wyw = new System.Windows.Forms.LinkLabel();
            this.linkLabel_yue = new System.Windows.Forms.LinkLabel();
            this.linkLabel_en = new System.Windows.Forms.LinkLabel();
            this.linkLabel_zh = new System.Windows.Forms.LinkLabel();
            this.richTextBox_result = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkLabel_dest = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel_src = new System.Windows.Forms.LinkLabel();
            this.label_result = new System.Windows.Forms.Label();
            this.pictureBox_result = new System.Windows.Forms.PictureBox();
            this.pictureBox_set = new System.Windows.Forms.PictureBox();
            this.richTextBox_cut = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_cut = new System.Windows.Forms.Label();
            this.button_quit = new System.Windows.Forms.Button();
            this.pictureBox_move = new System.Windows.Forms.PictureBox();
            this.panel_information.SuspendLayout();
            this.panel_language.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_set)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_move)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_information
            // 
            this.panel_information.Controls.Add(this.panel_language);
            this.panel_information.Controls.Add(this.richTextBox_result);
            this.panel_information.Controls.Add(this.panel2);
            this.panel_information.Controls.Add(this.richTextBox_cut);
            this.panel_information.Controls.Add(this.panel1);
            this.panel_information.Location = new System.Drawing.Point(46, 21);
            this.panel_information.Margin = new System.Windows.Forms.Padding(0);
            this.panel_information.Name = "panel_information";
            this.panel_information.Size = new System.Drawing.Size(901, 635);
            this.panel_information.TabIndex = 0;
            this.panel_information.Visible = false;
            this.panel_information.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_information_MouseDoubleClick);
            this.panel_information.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_information_MouseDown);
            this.panel_information.MouseEnter += new System.EventHandler(this.panel_information_MouseEnter);
            this.panel_information.MouseLeave += new System.EventHandler(this.panel_information_MouseLeave);
            // 
            // panel_language
            // 
            this.panel_language.BackColor = System.Drawing.SystemColors.Control;
            this.panel_language.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_language.Controls.Add(this.button_panel_close);
            this.panel_language.Controls.Add(this.linkLabel_jav);
            this.panel_language.Controls.Add(this.label23);
            this.panel_language.Controls.Add(this.linkLabel_ir);
            this.panel_language.Controls.Add(this.linkLabel_id);
            this.panel_language.Controls.Add(this.label22);
            this.panel_language.Controls.Add(this.linkLabel_snd);
            this.panel_language.Controls.Add(this.linkLabel_syr);
            this.panel_language.Controls.Add(this.linkLabel_heb);
            this.panel_language.Controls.Add(this.label21);
            this.panel_language.Controls.Add(this.linkLabel_wel);
            this.panel_language.Controls.Add(this.linkLabel_ukr);
            this.panel_language.Controls.Add(this.label20);
            this.panel_language.Controls.Add(this.linkLabel_tuk);
            this.panel_language.Controls.Add(this.linkLabel_tam);
            this.panel_language.Controls.Add(this.linkLabel_tr);
            this.panel_language.Controls.Add(this.label19);
            this.panel_language.Controls.Add(this.linkLabel_sco);
            this.panel_language.Controls.Add(this.label18);
            this.panel_language.Controls.Add(this.label17);
            this.panel_language.Controls.Add(this.linkLabel_twi);
            this.panel_language.Controls.Add(this.linkLabel_nya);
            this.panel_language.Controls.Add(this.label16);
            this.panel_language.Controls.Add(this.label15);
            this.panel_language.Controls.Add(this.linkLabel_nep);
            this.panel_language.Controls.Add(this.linkLabel1);
            this.panel_language.Controls.Add(this.label14);
            this.panel_language.Controls.Add(this.linkLabel_ben);
            this.panel_language.Controls.Add(this.linkLabel_bur);
            this.panel_language.Controls.Add(this.linkLabel_may);
            this.panel_language.Controls.Add(this.label13);
            this.panel_language.Controls.Add(this.linkLabel_kin);
            this.panel_language.Controls.Add(this.linkLabel_lit);
            this.panel_language.Controls.Add(this.linkLabel_ltz);
            this.panel_language.Controls.Add(this.linkLabel_lao);
            this.panel_language.Controls.Add(this.linkLabel_lat);
            this.panel_language.Controls.Add(this.label12);
            this.panel_language.Controls.Add(this.linkLabel_kur);
            this.panel_language.Controls.Add(this.linkLabel_hrv);
            this.panel_language.Controls.Add(this.label11);
            this.panel_language.Controls.Add(this.linkLabel_cat);
            this.panel_language.Controls.Add(this.label10);
            this.panel_language.Controls.Add(this.label9);
            this.panel_language.Controls.Add(this.linkLabel_geo);
            this.panel_language.Controls.Add(this.linkLabel_kon);
            this.panel_language.Controls.Add(this.label8);
            this.panel_language.Controls.Add(this.label7);
            this.panel_language.Controls.Add(this.label6);
            this.panel_language.Controls.Add(this.linkLabel_fil);
            this.panel_language.Controls.Add(this.label5);
            this.panel_language.Controls.Add(this.linkLabel_tso);
            this.panel_language.Controls.Add(this.label4);
            this.panel_language.Controls.Add(this.label3);
            this.panel_language.Controls.Add(this.label2);
            this.panel_language.Controls.Add(this.linkLabel_vie);
            this.panel_language.Controls.Add(this.linkLabel_cht);
            this.panel_language.Controls.Add(this.linkLabel_hu);
            this.panel_language.Controls.Add(this.linkLabel_swe);
            this.panel_language.Controls.Add(this.linkLabel_slo);
            this.panel_language.Controls.Add(this.linkLabel_rom);
            this.panel_language.Controls.Add(this.linkLabel_cs);
            this.panel_language.Controls.Add(this.linkLabel_fin);
            this.panel_language.Controls.Add(this.linkLabel_dan);
            this.panel_language.Controls.Add(this.linkLabel_est);
            this.panel_language.Controls.Add(this.linkLabel_bul);
            this.panel_language.Controls.Add(this.linkLabel_pl);
            this.panel_language.Controls.Add(this.linkLabel_nl);
            this.panel_language.Controls.Add(this.linkLabel_el);
            this.panel_language.Controls.Add(this.linkLabel_it);
            this.panel_language.Controls.Add(this.linkLabel_de);
            this.panel_language.Controls.Add(this.linkLabel_pt);
            this.panel_language.Controls.Add(this.linkLabel_ru);
            this.panel_language.Controls.Add(this.linkLabel_ara);
            this.panel_language.Controls.Add(this.linkLabel_th);
            this.panel_language.Controls.Add(this.linkLabel_spa);
            this.panel_language.Controls.Add(this.linkLabel_fra);
            this.panel_language.Controls.Add(this.linkLabel_kor);
            this.panel_language.Controls.Add(this.linkLabel_jp);
            this.panel_language.Controls.Add(this.linkLabel_wyw);
            this.panel_language.Controls.Add(this.linkLabel_yue);
            this.panel_language.Controls.Add(this.linkLabel_en);
            this.panel_language.Controls.Add(this.linkLabel_zh);
            this.panel_language.Location = new System.Drawing.Point(16, 286);
            this.panel_language.Name = "panel_language";
            this.panel_language.Size = new System.Drawing.Size(663, 346);
            this.panel_language.TabIndex = 8;
            this.panel_language.Visible = false;
            // 
            // button_panel_close
            // 
            this.button_panel_close.AutoSize = true;
            this.button_panel_close.BackColor = System.Drawing.Color.Transparent;
            this.button_panel_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_panel_close.BackgroundImage")));
            this.button_panel_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_panel_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_panel_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_panel_close.Location = new System.Drawing.Point(632, -2);
            this.button_panel_close.Name = "button_panel_close";
            this.button_panel_close.Size = new System.Drawing.Size(30, 30);
            this.button_panel_close.TabIndex = 81;
            this.button_panel_close.UseVisualStyleBackColor = false;
            this.button_panel_close.Click += new System.EventHandler(this.button_panel_close_Click);
            // 
            // linkLabel_jav
            // 
            this.linkLabel_jav.AutoSize = true;
            this.linkLabel_jav.Location = new System.Drawing.Point(590, 321);
            this.linkLabel_jav.Name = "linkLabel_jav";
            this.linkLabel_jav.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_jav.TabIndex = 80;
            this.linkLabel_jav.TabStop = true;
            this.linkLabel_jav.Tag = "jav";
            this.linkLabel_jav.Text = "爪哇语";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(332, 294);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(19, 20);
            this.label23.TabIndex = 79;
            this.label23.Text = "Z";
            // 
            // linkLabel_ir
            // 
            this.linkLabel_ir.AutoSize = true;
            this.linkLabel_ir.Location = new System.Drawing.Point(251, 321);
            this.linkLabel_ir.Name = "linkLabel_ir";
            this.linkLabel_ir.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_ir.TabIndex = 78;
            this.linkLabel_ir.TabStop = true;
            this.linkLabel_ir.Tag = "ir";
            this.linkLabel_ir.Text = "伊朗语";
            // 
            // linkLabel_id
            // 
            this.linkLabel_id.AutoSize = true;
            this.linkLabel_id.Location = new System.Drawing.Point(193, 321);
            this.linkLabel_id.Name = "linkLabel_id";
            this.linkLabel_id.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_id.TabIndex = 77;
            this.linkLabel_id.TabStop = true;
            this.linkLabel_id.Tag = "id";
            this.linkLabel_id.Text = "印尼语";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(3, 294);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 20);
            this.label22.TabIndex = 76;
            this.label22.Text = "Y";
            // 
            // linkLabel_snd
            // 
            this.linkLabel_snd.AutoSize = true;
            this.linkLabel_snd.Location = new System.Drawing.Point(563, 272);
            this.linkLabel_snd.Name = "linkLabel_snd";
            this.linkLabel_snd.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_snd.TabIndex = 75;
            this.linkLabel_snd.TabStop = true;
            this.linkLabel_snd.Tag = "snd";
            this.linkLabel_snd.Text = "信德语";
            // 
            // linkLabel_syr
            // 
            this.linkLabel_syr.AutoSize = true;
            this.linkLabel_syr.Location = new System.Drawing.Point(490, 272);
            this.linkLabel_syr.Name = "linkLabel_syr";
            this.linkLabel_syr.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_syr.TabIndex = 74;
            this.linkLabel_syr.TabStop = true;
            this.linkLabel_syr.Tag = "syr";
            this.linkLabel_syr.Text = "叙利亚语";
            // 
            // linkLabel_heb
            // 
            this.linkLabel_heb.AutoSize = true;
            this.linkLabel_heb.Location = new System.Drawing.Point(417, 272);
            this.linkLabel_heb.Name = "linkLabel_heb";
            this.linkLabel_heb.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_heb.TabIndex = 73;
            this.linkLabel_heb.TabStop = true;
            this.linkLabel_heb.Tag = "heb";
            this.linkLabel_heb.Text = "希伯来语";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(213, 243);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 20);
            this.label21.TabIndex = 72;
            this.label21.Text = "X";
            // 
            // linkLabel_wel
            // 
            this.linkLabel_wel.AutoSize = true;
            this.linkLabel_wel.Location = new System.Drawing.Point(88, 272);
            this.linkLabel_wel.Name = "linkLabel_wel";
            this.linkLabel_wel.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_wel.TabIndex = 71;
            this.linkLabel_wel.TabStop = true;
            this.linkLabel_wel.Tag = "wel";
            this.linkLabel_wel.Text = "威尔士语";
            // 
            // linkLabel_ukr
            // 
            this.linkLabel_ukr.AutoSize = true;
            this.linkLabel_ukr.Location = new System.Drawing.Point(15, 272);
            this.linkLabel_ukr.Name = "linkLabel_ukr";
            this.linkLabel_ukr.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_ukr.TabIndex = 70;
            this.linkLabel_ukr.TabStop = true;
            this.linkLabel_ukr.Tag = "ukr";
            this.linkLabel_ukr.Text = "乌克兰语";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(3, 243);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 20);
            this.label20.TabIndex = 69;
            this.label20.Text = "W";
            // 
            // linkLabel_tuk
            // 
            this.linkLabel_tuk.AutoSize = true;
            this.linkLabel_tuk.Location = new System.Drawing.Point(584, 221);
            this.linkLabel_tuk.Name = "linkLabel_tuk";
            this.linkLabel_tuk.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_tuk.TabIndex = 68;
            this.linkLabel_tuk.TabStop = true;
            this.linkLabel_tuk.Tag = "tuk";
            this.linkLabel_tuk.Text = "土库曼语";
            // 
            // linkLabel_tam
            // 
            this.linkLabel_tam.AutoSize = true;
            this.linkLabel_tam.Location = new System.Drawing.Point(511, 221);
            this.linkLabel_tam.Name = "linkLabel_tam";
            this.linkLabel_tam.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_tam.TabIndex = 67;
            this.linkLabel_tam.TabStop = true;
            this.linkLabel_tam.Tag = "tam";
            this.linkLabel_tam.Text = "泰米尔语";
            // 
            // linkLabel_tr
            // 
            this.linkLabel_tr.AutoSize = true;
            this.linkLabel_tr.Location = new System.Drawing.Point(436, 221);
            this.linkLabel_tr.Name = "linkLabel_tr";
            this.linkLabel_tr.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_tr.TabIndex = 66;
            this.linkLabel_tr.TabStop = true;
            this.linkLabel_tr.Tag = "tr";
            this.linkLabel_tr.Text = "土耳其语";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(392, 196);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 20);
            this.label19.TabIndex = 65;
            this.label19.Text = "T";
            // 
            // linkLabel_sco
            // 
            this.linkLabel_sco.AutoSize = true;
            this.linkLabel_sco.Location = new System.Drawing.Point(317, 221);
            this.linkLabel_sco.Name = "linkLabel_sco";
            this.linkLabel_sco.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_sco.TabIndex = 64;
            this.linkLabel_sco.TabStop = true;
            this.linkLabel_sco.Tag = "sco";
            this.linkLabel_sco.Text = "苏格兰语";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(213, 196);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(19, 20);
            this.label18.TabIndex = 63;
            this.label18.Text = "S";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(3, 196);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 20);
            this.label17.TabIndex = 62;
            this.label17.Text = "R";
            // 
            // linkLabel_twi
            // 
            this.linkLabel_twi.AutoSize = true;
            this.linkLabel_twi.Location = new System.Drawing.Point(575, 173);
            this.linkLabel_twi.Name = "linkLabel_twi";
            this.linkLabel_twi.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_twi.TabIndex = 61;
            this.linkLabel_twi.TabStop = true;
            this.linkLabel_twi.Tag = "twi";
            this.linkLabel_twi.Text = "契维语";
            // 
            // linkLabel_nya
            // 
            this.linkLabel_nya.AutoSize = true;
            this.linkLabel_nya.Location = new System.Drawing.Point(494, 173);
            this.linkLabel_nya.Name = "linkLabel_nya";
            this.linkLabel_nya.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_nya.TabIndex = 60;
            this.linkLabel_nya.TabStop = true;
            this.linkLabel_nya.Tag = "nya";
            this.linkLabel_nya.Text = "齐切瓦语";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(510, 146);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 20);
            this.label16.TabIndex = 59;
            this.label16.Text = "Q";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(392, 146);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 20);
            this.label15.TabIndex = 58;
            this.label15.Text = "P";
            // 
            // linkLabel_nep
            // 
            this.linkLabel_nep.AutoSize = true;
            this.linkLabel_nep.Location = new System.Drawing.Point(277, 173);
            this.linkLabel_nep.Name = "linkLabel_nep";
            this.linkLabel_nep.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_nep.TabIndex = 57;
            this.linkLabel_nep.TabStop = true;
            this.linkLabel_nep.Tag = "nep";
            this.linkLabel_nep.Text = "尼泊尔语";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(214, 173);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(52, 15);
            this.linkLabel1.TabIndex = 56;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Tag = "nor";
            this.linkLabel1.Text = "挪威语";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(213, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(19, 20);
            this.label14.TabIndex = 55;
            this.label14.Text = "N";
            // 
            // linkLabel_ben
            // 
            this.linkLabel_ben.AutoSize = true;
            this.linkLabel_ben.Location = new System.Drawing.Point(135, 173);
            this.linkLabel_ben.Name = "linkLabel_ben";
            this.linkLabel_ben.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_ben.TabIndex = 54;
            this.linkLabel_ben.TabStop = true;
            this.linkLabel_ben.Tag = "ben";
            this.linkLabel_ben.Text = "孟加拉语";
            // 
            // linkLabel_bur
            // 
            this.linkLabel_bur.AutoSize = true;
            this.linkLabel_bur.Location = new System.Drawing.Point(77, 173);
            this.linkLabel_bur.Name = "linkLabel_bur";
            this.linkLabel_bur.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_bur.TabIndex = 53;
            this.linkLabel_bur.TabStop = true;
            this.linkLabel_bur.Tag = "bur";
            this.linkLabel_bur.Text = "缅甸语";
            // 
            // linkLabel_may
            // 
            this.linkLabel_may.AutoSize = true;
            this.linkLabel_may.Location = new System.Drawing.Point(15, 173);
            this.linkLabel_may.Name = "linkLabel_may";
            this.linkLabel_may.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_may.TabIndex = 52;
            this.linkLabel_may.TabStop = true;
            this.linkLabel_may.Tag = "may";
            this.linkLabel_may.Text = "马来语";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(3, 146);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 20);
            this.label13.TabIndex = 51;
            this.label13.Text = "M";
            // 
            // linkLabel_kin
            // 
            this.linkLabel_kin.AutoSize = true;
            this.linkLabel_kin.Location = new System.Drawing.Point(575, 123);
            this.linkLabel_kin.Name = "linkLabel_kin";
            this.linkLabel_kin.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_kin.TabIndex = 50;
            this.linkLabel_kin.TabStop = true;
            this.linkLabel_kin.Tag = "kin";
            this.linkLabel_kin.Text = "卢旺达语";
            // 
            // linkLabel_lit
            // 
            this.linkLabel_lit.AutoSize = true;
            this.linkLabel_lit.Location = new System.Drawing.Point(494, 123);
            this.linkLabel_lit.Name = "linkLabel_lit";
            this.linkLabel_lit.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_lit.TabIndex = 49;
            this.linkLabel_lit.TabStop = true;
            this.linkLabel_lit.Tag = "lit";
            this.linkLabel_lit.Text = "立陶宛语";
            // 
            // linkLabel_ltz
            // 
            this.linkLabel_ltz.AutoSize = true;
            this.linkLabel_ltz.Location = new System.Drawing.Point(421, 123);
            this.linkLabel_ltz.Name = "linkLabel_ltz";
            this.linkLabel_ltz.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_ltz.TabIndex = 48;
            this.linkLabel_ltz.TabStop = true;
            this.linkLabel_ltz.Tag = "ltz";
            this.linkLabel_ltz.Text = "卢森堡语";
            // 
            // linkLabel_lao
            // 
            this.linkLabel_lao.AutoSize = true;
            this.linkLabel_lao.Location = new System.Drawing.Point(275, 123);
            this.linkLabel_lao.Name = "linkLabel_lao";
            this.linkLabel_lao.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_lao.TabIndex = 47;
            this.linkLabel_lao.TabStop = true;
            this.linkLabel_lao.Tag = "lao";
            this.linkLabel_lao.Text = "老挝语";
            // 
            // linkLabel_lat
            // 
            this.linkLabel_lat.AutoSize = true;
            this.linkLabel_lat.Location = new System.Drawing.Point(214, 123);
            this.linkLabel_lat.Name = "linkLabel_lat";
            this.linkLabel_lat.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_lat.TabIndex = 46;
            this.linkLabel_lat.TabStop = true;
            this.linkLabel_lat.Tag = "lat";
            this.linkLabel_lat.Text = "拉丁语";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(213, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 20);
            this.label12.TabIndex = 45;
            this.label12.Text = "L";
            // 
            // linkLabel_kur
            // 
            this.linkLabel_kur.AutoSize = true;
            this.linkLabel_kur.Location = new System.Drawing.Point(103, 123);
            this.linkLabel_kur.Name = "linkLabel_kur";
            this.linkLabel_kur.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_kur.TabIndex = 44;
            this.linkLabel_kur.TabStop = true;
            this.linkLabel_kur.Tag = "kur";
            this.linkLabel_kur.Text = "库尔德语";
            // 
            // linkLabel_hrv
            // 
            this.linkLabel_hrv.AutoSize = true;
            this.linkLabel_hrv.Location = new System.Drawing.Point(15, 123);
            this.linkLabel_hrv.Name = "linkLabel_hrv";
            this.linkLabel_hrv.Size = new System.Drawing.Size(82, 15);
            this.linkLabel_hrv.TabIndex = 43;
            this.linkLabel_hrv.TabStop = true;
            this.linkLabel_hrv.Tag = "hrv";
            this.linkLabel_hrv.Text = "克罗地亚语";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(3, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 20);
            this.label11.TabIndex = 42;
            this.label11.Text = "K";
            // 
            // linkLabel_cat
            // 
            this.linkLabel_cat.AutoSize = true;
            this.linkLabel_cat.Location = new System.Drawing.Point(560, 73);
            this.linkLabel_cat.Name = "linkLabel_cat";
            this.linkLabel_cat.Size = new System.Drawing.Size(97, 15);
            this.linkLabel_cat.TabIndex = 41;
            this.linkLabel_cat.TabStop = true;
            this.linkLabel_cat.Tag = "cat";
            this.linkLabel_cat.Text = "加泰罗尼亚语";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(510, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 20);
            this.label10.TabIndex = 40;
            this.label10.Text = "J";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(392, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 20);
            this.label9.TabIndex = 39;
            this.label9.Text = "H";
            // 
            // linkLabel_geo
            // 
            this.linkLabel_geo.AutoSize = true;
            this.linkLabel_geo.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_geo.Location = new System.Drawing.Point(275, 73);
            this.linkLabel_geo.Name = "linkLabel_geo";
            this.linkLabel_geo.Size = new System.Drawing.Size(82, 15);
            this.linkLabel_geo.TabIndex = 38;
            this.linkLabel_geo.TabStop = true;
            this.linkLabel_geo.Tag = "geo";
            this.linkLabel_geo.Text = "格鲁吉亚语";
            // 
            // linkLabel_kon
            // 
            this.linkLabel_kon.AutoSize = true;
            this.linkLabel_kon.Location = new System.Drawing.Point(214, 73);
            this.linkLabel_kon.Name = "linkLabel_kon";
            this.linkLabel_kon.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_kon.TabIndex = 37;
            this.linkLabel_kon.TabStop = true;
            this.linkLabel_kon.Tag = "kon";
            this.linkLabel_kon.Text = "刚果语";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(213, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 20);
            this.label8.TabIndex = 36;
            this.label8.Text = "G";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(3, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 20);
            this.label7.TabIndex = 35;
            this.label7.Text = "F";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(583, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 20);
            this.label6.TabIndex = 34;
            this.label6.Text = "E";
            // 
            // linkLabel_fil
            // 
            this.linkLabel_fil.AutoSize = true;
            this.linkLabel_fil.Location = new System.Drawing.Point(58, 73);
            this.linkLabel_fil.Name = "linkLabel_fil";
            this.linkLabel_fil.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_fil.TabIndex = 33;
            this.linkLabel_fil.TabStop = true;
            this.linkLabel_fil.Tag = "fil";
            this.linkLabel_fil.Text = "菲律宾语";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(475, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 20);
            this.label5.TabIndex = 32;
            this.label5.Text = "D";
            // 
            // linkLabel_tso
            // 
            this.linkLabel_tso.AutoSize = true;
            this.linkLabel_tso.Location = new System.Drawing.Point(393, 28);
            this.linkLabel_tso.Name = "linkLabel_tso";
            this.linkLabel_tso.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_tso.TabIndex = 31;
            this.linkLabel_tso.TabStop = true;
            this.linkLabel_tso.Tag = "tso";
            this.linkLabel_tso.Text = "聪加语";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(392, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 20);
            this.label4.TabIndex = 30;
            this.label4.Text = "C";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(213, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 20);
            this.label3.TabIndex = 29;
            this.label3.Text = "B";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 20);
            this.label2.TabIndex = 28;
            this.label2.Text = "A";
            // 
            // linkLabel_vie
            // 
            this.linkLabel_vie.AutoSize = true;
            this.linkLabel_vie.Location = new System.Drawing.Point(135, 321);
            this.linkLabel_vie.Name = "linkLabel_vie";
            this.linkLabel_vie.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_vie.TabIndex = 27;
            this.linkLabel_vie.TabStop = true;
            this.linkLabel_vie.Tag = "vie";
            this.linkLabel_vie.Text = "越南语";
            // 
            // linkLabel_cht
            // 
            this.linkLabel_cht.AutoSize = true;
            this.linkLabel_cht.Location = new System.Drawing.Point(403, 321);
            this.linkLabel_cht.Name = "linkLabel_cht";
            this.linkLabel_cht.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_cht.TabIndex = 26;
            this.linkLabel_cht.TabStop = true;
            this.linkLabel_cht.Tag = "cht";
            this.linkLabel_cht.Text = "繁体中文";
            // 
            // linkLabel_hu
            // 
            this.linkLabel_hu.AutoSize = true;
            this.linkLabel_hu.Location = new System.Drawing.Point(292, 272);
            this.linkLabel_hu.Name = "linkLabel_hu";
            this.linkLabel_hu.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_hu.TabIndex = 25;
            this.linkLabel_hu.TabStop = true;
            this.linkLabel_hu.Tag = "hu";
            this.linkLabel_hu.Text = "匈牙利语";
            // 
            // linkLabel_swe
            // 
            this.linkLabel_swe.AutoSize = true;
            this.linkLabel_swe.Location = new System.Drawing.Point(73, 221);
            this.linkLabel_swe.Name = "linkLabel_swe";
            this.linkLabel_swe.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_swe.TabIndex = 24;
            this.linkLabel_swe.TabStop = true;
            this.linkLabel_swe.Tag = "swe";
            this.linkLabel_swe.Text = "瑞典语";
            // 
            // linkLabel_slo
            // 
            this.linkLabel_slo.AutoSize = true;
            this.linkLabel_slo.Location = new System.Drawing.Point(214, 221);
            this.linkLabel_slo.Name = "linkLabel_slo";
            this.linkLabel_slo.Size = new System.Drawing.Size(97, 15);
            this.linkLabel_slo.TabIndex = 23;
            this.linkLabel_slo.TabStop = true;
            this.linkLabel_slo.Tag = "slo";
            this.linkLabel_slo.Text = "斯洛文尼亚语";
            // 
            // linkLabel_rom
            // 
            this.linkLabel_rom.AutoSize = true;
            this.linkLabel_rom.Location = new System.Drawing.Point(333, 123);
            this.linkLabel_rom.Name = "linkLabel_rom";
            this.linkLabel_rom.Size = new System.Drawing.Size(82, 15);
            this.linkLabel_rom.TabIndex = 22;
            this.linkLabel_rom.TabStop = true;
            this.linkLabel_rom.Tag = "rom";
            this.linkLabel_rom.Text = "罗马尼亚语";
            // 
            // linkLabel_cs
            // 
            this.linkLabel_cs.AutoSize = true;
            this.linkLabel_cs.Location = new System.Drawing.Point(505, 73);
            this.linkLabel_cs.Name = "linkLabel_cs";
            this.linkLabel_cs.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_cs.TabIndex = 21;
            this.linkLabel_cs.TabStop = true;
            this.linkLabel_cs.Tag = "cs";
            this.linkLabel_cs.Text = "捷克语";
            // 
            // linkLabel_fin
            // 
            this.linkLabel_fin.AutoSize = true;
            this.linkLabel_fin.Location = new System.Drawing.Point(128, 73);
            this.linkLabel_fin.Name = "linkLabel_fin";
            this.linkLabel_fin.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_fin.TabIndex = 20;
            this.linkLabel_fin.TabStop = true;
            this.linkLabel_fin.Tag = "fin";
            this.linkLabel_fin.Text = "芬兰语";
            // 
            // linkLabel_dan
            // 
            this.linkLabel_dan.AutoSize = true;
            this.linkLabel_dan.Location = new System.Drawing.Point(462, 28);
            this.linkLabel_dan.Name = "linkLabel_dan";
            this.linkLabel_dan.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_dan.TabIndex = 19;
            this.linkLabel_dan.TabStop = true;
            this.linkLabel_dan.Tag = "dan";
            this.linkLabel_dan.Text = "丹麦语";
            // 
            // linkLabel_est
            // 
            this.linkLabel_est.AutoSize = true;
            this.linkLabel_est.Location = new System.Drawing.Point(98, 28);
            this.linkLabel_est.Name = "linkLabel_est";
            this.linkLabel_est.Size = new System.Drawing.Size(82, 15);
            this.linkLabel_est.TabIndex = 18;
            this.linkLabel_est.TabStop = true;
            this.linkLabel_est.Tag = "est";
            this.linkLabel_est.Text = "爱沙尼亚语";
            // 
            // linkLabel_bul
            // 
            this.linkLabel_bul.AutoSize = true;
            this.linkLabel_bul.Location = new System.Drawing.Point(275, 28);
            this.linkLabel_bul.Name = "linkLabel_bul";
            this.linkLabel_bul.Size = new System.Drawing.Size(82, 15);
            this.linkLabel_bul.TabIndex = 17;
            this.linkLabel_bul.TabStop = true;
            this.linkLabel_bul.Tag = "bul";
            this.linkLabel_bul.Text = "保加利亚语";
            // 
            // linkLabel_pl
            // 
            this.linkLabel_pl.AutoSize = true;
            this.linkLabel_pl.Location = new System.Drawing.Point(214, 28);
            this.linkLabel_pl.Name = "linkLabel_pl";
            this.linkLabel_pl.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_pl.TabIndex = 16;
            this.linkLabel_pl.TabStop = true;
            this.linkLabel_pl.Tag = "pl";
            this.linkLabel_pl.Text = "波兰语";
            // 
            // linkLabel_nl
            // 
            this.linkLabel_nl.AutoSize = true;
            this.linkLabel_nl.Location = new System.Drawing.Point(442, 73);
            this.linkLabel_nl.Name = "linkLabel_nl";
            this.linkLabel_nl.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_nl.TabIndex = 15;
            this.linkLabel_nl.TabStop = true;
            this.linkLabel_nl.Tag = "nl";
            this.linkLabel_nl.Text = "荷兰语";
            // 
            // linkLabel_el
            // 
            this.linkLabel_el.AutoSize = true;
            this.linkLabel_el.Location = new System.Drawing.Point(359, 272);
            this.linkLabel_el.Name = "linkLabel_el";
            this.linkLabel_el.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_el.TabIndex = 14;
            this.linkLabel_el.TabStop = true;
            this.linkLabel_el.Tag = "el";
            this.linkLabel_el.Text = "希腊语";
            // 
            // linkLabel_it
            // 
            this.linkLabel_it.AutoSize = true;
            this.linkLabel_it.Location = new System.Drawing.Point(62, 321);
            this.linkLabel_it.Name = "linkLabel_it";
            this.linkLabel_it.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_it.TabIndex = 13;
            this.linkLabel_it.TabStop = true;
            this.linkLabel_it.Tag = "it";
            this.linkLabel_it.Text = "意大利语";
            // 
            // linkLabel_de
            // 
            this.linkLabel_de.AutoSize = true;
            this.linkLabel_de.Location = new System.Drawing.Point(520, 28);
            this.linkLabel_de.Name = "linkLabel_de";
            this.linkLabel_de.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_de.TabIndex = 12;
            this.linkLabel_de.TabStop = true;
            this.linkLabel_de.Tag = "de";
            this.linkLabel_de.Text = "德语";
            // 
            // linkLabel_pt
            // 
            this.linkLabel_pt.AutoSize = true;
            this.linkLabel_pt.Location = new System.Drawing.Point(391, 173);
            this.linkLabel_pt.Name = "linkLabel_pt";
            this.linkLabel_pt.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_pt.TabIndex = 11;
            this.linkLabel_pt.TabStop = true;
            this.linkLabel_pt.Tag = "pt";
            this.linkLabel_pt.Text = "葡萄牙语";
            // 
            // linkLabel_ru
            // 
            this.linkLabel_ru.AutoSize = true;
            this.linkLabel_ru.Location = new System.Drawing.Point(575, 28);
            this.linkLabel_ru.Name = "linkLabel_ru";
            this.linkLabel_ru.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_ru.TabIndex = 10;
            this.linkLabel_ru.TabStop = true;
            this.linkLabel_ru.Tag = "ru";
            this.linkLabel_ru.Text = "俄语";
            // 
            // linkLabel_ara
            // 
            this.linkLabel_ara.AutoSize = true;
            this.linkLabel_ara.Location = new System.Drawing.Point(15, 28);
            this.linkLabel_ara.Name = "linkLabel_ara";
            this.linkLabel_ara.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_ara.TabIndex = 9;
            this.linkLabel_ara.TabStop = true;
            this.linkLabel_ara.Tag = "ara";
            this.linkLabel_ara.Text = "阿拉伯语";
            // 
            // linkLabel_th
            // 
            this.linkLabel_th.AutoSize = true;
            this.linkLabel_th.Location = new System.Drawing.Point(393, 221);
            this.linkLabel_th.Name = "linkLabel_th";
            this.linkLabel_th.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_th.TabIndex = 8;
            this.linkLabel_th.TabStop = true;
            this.linkLabel_th.Tag = "th";
            this.linkLabel_th.Text = "泰语";
            // 
            // linkLabel_spa
            // 
            this.linkLabel_spa.AutoSize = true;
            this.linkLabel_spa.Location = new System.Drawing.Point(214, 272);
            this.linkLabel_spa.Name = "linkLabel_spa";
            this.linkLabel_spa.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_spa.TabIndex = 7;
            this.linkLabel_spa.TabStop = true;
            this.linkLabel_spa.Tag = "spa";
            this.linkLabel_spa.Text = "西班牙语";
            // 
            // linkLabel_fra
            // 
            this.linkLabel_fra.AutoSize = true;
            this.linkLabel_fra.Location = new System.Drawing.Point(15, 73);
            this.linkLabel_fra.Name = "linkLabel_fra";
            this.linkLabel_fra.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_fra.TabIndex = 6;
            this.linkLabel_fra.TabStop = true;
            this.linkLabel_fra.Tag = "fra";
            this.linkLabel_fra.Text = "法语";
            // 
            // linkLabel_kor
            // 
            this.linkLabel_kor.AutoSize = true;
            this.linkLabel_kor.Location = new System.Drawing.Point(391, 73);
            this.linkLabel_kor.Name = "linkLabel_kor";
            this.linkLabel_kor.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_kor.TabIndex = 5;
            this.linkLabel_kor.TabStop = true;
            this.linkLabel_kor.Tag = "kor";
            this.linkLabel_kor.Text = "韩语";
            // 
            // linkLabel_jp
            // 
            this.linkLabel_jp.AutoSize = true;
            this.linkLabel_jp.Location = new System.Drawing.Point(15, 221);
            this.linkLabel_jp.Name = "linkLabel_jp";
            this.linkLabel_jp.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_jp.TabIndex = 4;
            this.linkLabel_jp.TabStop = true;
            this.linkLabel_jp.Tag = "jp";
            this.linkLabel_jp.Text = "日语";
            // 
            // linkLabel_wyw
            // 
            this.linkLabel_wyw.AutoSize = true;
            this.linkLabel_wyw.Location = new System.Drawing.Point(476, 321);
            this.linkLabel_wyw.Name = "linkLabel_wyw";
            this.linkLabel_wyw.Size = new System.Drawing.Size(52, 15);
            this.linkLabel_wyw.TabIndex = 3;
            this.linkLabel_wyw.TabStop = true;
            this.linkLabel_wyw.Tag = "wyw";
            this.linkLabel_wyw.Text = "文言文";
            // 
            // linkLabel_yue
            // 
            this.linkLabel_yue.AutoSize = true;
            this.linkLabel_yue.Location = new System.Drawing.Point(541, 321);
            this.linkLabel_yue.Name = "linkLabel_yue";
            this.linkLabel_yue.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_yue.TabIndex = 2;
            this.linkLabel_yue.TabStop = true;
            this.linkLabel_yue.Tag = "yue";
            this.linkLabel_yue.Text = "粤语";
            // 
            // linkLabel_en
            // 
            this.linkLabel_en.AutoSize = true;
            this.linkLabel_en.Location = new System.Drawing.Point(15, 321);
            this.linkLabel_en.Name = "linkLabel_en";
            this.linkLabel_en.Size = new System.Drawing.Size(37, 15);
            this.linkLabel_en.TabIndex = 1;
            this.linkLabel_en.TabStop = true;
            this.linkLabel_en.Tag = "en";
            this.linkLabel_en.Text = "英语";
            // 
            // linkLabel_zh
            // 
            this.linkLabel_zh.AutoSize = true;
            this.linkLabel_zh.Location = new System.Drawing.Point(330, 321);
            this.linkLabel_zh.Name = "linkLabel_zh";
            this.linkLabel_zh.Size = new System.Drawing.Size(67, 15);
            this.linkLabel_zh.TabIndex = 0;
            this.linkLabel_zh.TabStop = true;
            this.linkLabel_zh.Tag = "zh";
            this.linkLabel_zh.Text = "简体中文";
            // 
            // richTextBox_result
            // 
            this.richTextBox_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_result.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_result.Location = new System.Drawing.Point(0, 286);
            this.richTextBox_result.Name = "richTextBox_result";
            this.richTextBox_result.ReadOnly = true;
            this.richTextBox_result.Size = new System.Drawing.Size(901, 349);
            this.richTextBox_result.TabIndex = 7;
            this.richTextBox_result.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.linkLabel_dest);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.linkLabel_src);
            this.panel2.Controls.Add(this.label_result);
            this.panel2.Controls.Add(this.pictureBox_result);
            this.panel2.Controls.Add(this.pictureBox_set);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 261);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(901, 25);
            this.panel2.TabIndex = 6;
            this.panel2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDoubleClick);
            // 
            // linkLabel_dest
            // 
            this.linkLabel_dest.AutoSize = true;
            this.linkLabel_dest.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_dest.Location = new System.Drawing.Point(760, 2);
            this.linkLabel_dest.Name = "linkLabel_dest";
            this.linkLabel_dest.Size = new System.Drawing.Size(51, 20);
            this.linkLabel_dest.TabIndex = 14;
            this.linkLabel_dest.TabStop = true;
            this.linkLabel_dest.Tag = "zh";
            this.linkLabel_dest.Text = "英语";
            this.linkLabel_dest.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_dest_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(693, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 13;
            this.label1.Text = "翻译成";
            // 
            // linkLabel_src
            // 
            this.linkLabel_src.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_src.AutoSize = true;
            this.linkLabel_src.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_src.Location = new System.Drawing.Point(607, 3);
            this.linkLabel_src.Name = "linkLabel_src";
            this.linkLabel_src.Size = new System.Drawing.Size(93, 20);
            this.linkLabel_src.TabIndex = 12;
            this.linkLabel_src.TabStop = true;
            this.linkLabel_src.Tag = "en";
            this.linkLabel_src.Text = "简体中文";
            this.linkLabel_src.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_src_LinkClicked);
            // 
            // label_result
            // 
            this.label_result.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_result.AutoSize = true;
            this.label_result.BackColor = System.Drawing.Color.Transparent;
            this.label_result.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_result.ForeColor = System.Drawing.Color.SteelBlue;
            this.label_result.Location = new System.Drawing.Point(30, 3);
            this.label_result.Margin = new System.Windows.Forms.Padding(0);
            this.label_result.Name = "label_result";
            this.label_result.Size = new System.Drawing.Size(89, 20);
            this.label_result.TabIndex = 9;
            this.label_result.Text = "翻译结果";
            // 
            // pictureBox_result
            // 
            this.pictureBox_result.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_result.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_result.BackgroundImage")));
            this.pictureBox_result.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox_result.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_result.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_result.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_result.Name = "pictureBox_result";
            this.pictureBox_result.Size = new System.Drawing.Size(30, 25);
            this.pictureBox_result.TabIndex = 10;
            this.pictureBox_result.TabStop = false;
            // 
            // pictureBox_set
            // 
            this.pictureBox_set.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_set.BackgroundImage = global::BRANELOR.Properties.Resources.set_normal;
            this.pictureBox_set.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_set.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox_set.Location = new System.Drawing.Point(876, 0);
            this.pictureBox_set.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_set.Name = "pictureBox_set";
            this.pictureBox_set.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_set.TabIndex = 11;
            this.pictureBox_set.TabStop = false;
            // 
            // richTextBox_cut
            // 
            this.richTextBox_cut.Dock = System.Windows.Forms.DockStyle.Top;
            this.richTextBox_cut.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_cut.Location = new System.Drawing.Point(0, 30);
            this.richTextBox_cut.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox_cut.Name = "richTextBox_cut";
            this.richTextBox_cut.Size = new System.Drawing.Size(901, 231);
            this.richTextBox_cut.TabIndex = 5;
            this.richTextBox_cut.Text = "";
            this.richTextBox_cut.TextChanged += new System.EventHandler(this.richTextBox_cut_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_cut);
            this.panel1.Controls.Add(this.button_quit);
            this.panel1.Controls.Add(this.pictureBox_move);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(901, 30);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDoubleClick);
            // 
            // label_cut
            // 
            this.label_cut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_cut.AutoSize = true;
            this.label_cut.BackColor = System.Drawing.Color.Transparent;
            this.label_cut.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cut.ForeColor = System.Drawing.Color.SteelBlue;
            this.label_cut.Location = new System.Drawing.Point(406, 5);
            this.label_cut.Name = "label_cut";
            this.label_cut.Size = new System.Drawing.Size(89, 20);
            this.label_cut.TabIndex = 12;
            this.label_cut.Text = "摘取内容";
            // 
            // button_quit
            // 
            this.button_quit.AutoSize = true;
            this.button_quit.BackColor = System.Drawing.Color.Transparent;
            this.button_quit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_quit.BackgroundImage")));
            this.button_quit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_quit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_quit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_quit.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_quit.Location = new System.Drawing.Point(871, 0);
            this.button_quit.Name = "button_quit";
            this.button_quit.Size = new System.Drawing.Size(30, 30);
            this.button_quit.TabIndex = 11;
            this.button_quit.UseVisualStyleBackColor = false;
            this.button_quit.Click += new System.EventHandler(this.button_quit_Click);
            // 
            // pictureBox_move
            // 
            this.pictureBox_move.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_move.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_move.BackgroundImage")));
            this.pictureBox_move.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_move.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_move.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_move.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_move.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_move.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_move.Name = "pictureBox_move";
            this.pictureBox_move.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_move.TabIndex = 10;
            this.pictureBox_move.TabStop = false;
            this.pictureBox_move.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_move_MouseDown);
            this.pictureBox_move.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_move_MouseMove);
            this.pictureBox_move.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_move_MouseUp);
            // 
            // Translate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 716);
            this.Controls.Add(this.panel_information);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Translate";
            this.Text = "智能翻译";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Translate_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Translate_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Translate_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Translate_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Translate_MouseUp);
            this.panel_information.ResumeLayout(false);
            this.panel_language.ResumeLayout(false);
            this.panel_language.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_set)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_move)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_information;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox_move;
        private System.Windows.Forms.Button button_quit;
        private System.Windows.Forms.Label label_cut;
        private System.Windows.Forms.RichTextBox richTextBox_cut;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_result;
        private System.Windows.Forms.PictureBox pictureBox_result;
        private System.Windows.Forms.PictureBox pictureBox_set;
        private System.Windows.Forms.RichTextBox richTextBox_result;
        private System.Windows.Forms.LinkLabel linkLabel_dest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabel_src;
        private System.Windows.Forms.Panel panel_language;
        private System.Windows.Forms.LinkLabel linkLabel_yue;
        private System.Windows.Forms.LinkLabel linkLabel_en;
        private System.Windows.Forms.LinkLabel linkLabel_zh;
        private System.Windows.Forms.LinkLabel linkLabel_spa;
        private System.Windows.Forms.LinkLabel linkLabel_fra;
        private System.Windows.Forms.LinkLabel linkLabel_kor;
        private System.Windows.Forms.LinkLabel linkLabel_jp;
        private System.Windows.Forms.LinkLabel linkLabel_wyw;
        private System.Windows.Forms.LinkLabel linkLabel_th;
        private System.Windows.Forms.LinkLabel linkLabel_pt;
        private System.Windows.Forms.LinkLabel linkLabel_ru;
        private System.Windows.Forms.LinkLabel linkLabel_ara;
        private System.Windows.Forms.LinkLabel linkLabel_it;
        private System.Windows.Forms.LinkLabel linkLabel_de;
        private System.Windows.Forms.LinkLabel linkLabel_el;
        private System.Windows.Forms.LinkLabel linkLabel_pl;
        private System.Windows.Forms.LinkLabel linkLabel_nl;
        private System.Windows.Forms.LinkLabel linkLabel_dan;
        private System.Windows.Forms.LinkLabel linkLabel_est;
        private System.Windows.Forms.LinkLabel linkLabel_bul;
        private System.Windows.Forms.LinkLabel linkLabel_fin;
        private System.Windows.Forms.LinkLabel linkLabel_cs;
        private System.Windows.Forms.LinkLabel linkLabel_rom;
        private System.Windows.Forms.LinkLabel linkLabel_swe;
        private System.Windows.Forms.LinkLabel linkLabel_slo;
        private System.Windows.Forms.LinkLabel linkLabel_vie;
        private System.Windows.Forms.LinkLabel linkLabel_cht;
        private System.Windows.Forms.LinkLabel linkLabel_hu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel linkLabel_fil;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel linkLabel_tso;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabel_geo;
        private System.Windows.Forms.LinkLabel linkLabel_kon;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabel_cat;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.LinkLabel linkLabel_hrv;
        private System.Windows.Forms.LinkLabel linkLabel_kur;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.LinkLabel linkLabel_lat;
        private System.Windows.Forms.LinkLabel linkLabel_lao;
        private System.Windows.Forms.LinkLabel linkLabel_ltz;
        private System.Windows.Forms.LinkLabel linkLabel_lit;
        private System.Windows.Forms.LinkLabel linkLabel_kin;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.LinkLabel linkLabel_may;
        private System.Windows.Forms.LinkLabel linkLabel_bur;
        private System.Windows.Forms.LinkLabel linkLabel_ben;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.LinkLabel linkLabel_nep;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel_twi;
        private System.Windows.Forms.LinkLabel linkLabel_nya;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.LinkLabel linkLabel_sco;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.LinkLabel linkLabel_tr;
        private System.Windows.Forms.LinkLabel linkLabel_tam;
        private System.Windows.Forms.LinkLabel linkLabel_tuk;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.LinkLabel linkLabel_ukr;
        private System.Windows.Forms.LinkLabel linkLabel_wel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.LinkLabel linkLabel_heb;
        private System.Windows.Forms.LinkLabel linkLabel_syr;
        private System.Windows.Forms.LinkLabel linkLabel_snd;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.LinkLabel linkLabel_id;
        private System.Windows.Forms.LinkLabel linkLabel_ir;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.LinkLabel linkLabel_jav;
        private System.Windows.Forms.Button button_panel_close;
    }
}
