/*
 * Runs the sign-in dialog. One form holds the login controls plus two hidden panels, one for
 * registration and one for password reset, and shows or hides them over the login area to switch
 * modes while the title changes to match. Each action checks the text boxes locally, serializes an
 * entity to JSON, posts it under the "actions" key to a path under HttpConnect.url, and treats a
 * reply flag of 1 as success. A successful login copies the returned member into
 * PublicValue.member and closes with DialogResult.OK, while exit closes with Cancel.
 */
using BRANELOR;
using BRANELOR.Entitys;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BRANELOR
{
    public class Login : Form
    {

        /// <summary>
        /// Runs DPI setup first, then builds the controls, then runs a static initialization each
        /// time a dialog is constructed.
        /// </summary>
        public Login()
        {
            // The user32 entry point is only called on OS major version 6 or later, before
            // InitializeComponent creates any control window.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }
            InitializeComponent();
            Baidu_Trans_C_Sharp.init();
        }

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        private IContainer components = null;
         
        /// <summary>
        /// Parent of every control. panel_forget and panel_reg are its children and cover the login
        /// fields when made visible.
        /// </summary>
        private Panel panel_login;
        private Button button_login;
        private TextBox textBox_pass;
        private TextBox textBox_acct;
        private Label label3;
        private Label label2;
        private LinkLabel linkLabel_reg;
        private LinkLabel linkLabel_pass;
        private Button button_test;
        /// <summary>
        /// Registration mode: mail, six-character password and four-character code. It stays hidden
        /// until linkLabel_reg is clicked.
        /// </summary>
        private Panel panel_reg;
        private LinkLabel linkLabel_code;
        private Button button_reg_back;
        private Button button_reg_ok;
        private TextBox textBox_reg_code;
        private TextBox textBox_reg_pass;
        private TextBox textBox_reg_mail;
        private Label label5;
        private Label label4;
        private Label label_mail;
        /// <summary>
        /// Reset mode: holds only a mail box. It stays hidden until linkLabel_pass is clicked.
        /// </summary>
        private Panel panel_forget;
        private Button button_forget_back;
        private Button button_forget_reset;
        private TextBox textBox_forget_mail;
        private Label label1;

        private void button_test_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so a ShowDialog caller reads Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Also called with null arguments after a successful registration. It reads neither
        /// argument and only hides the panel, restores the title and refocuses the account box.
        /// </summary>
        private void button_reg_back_Click(object sender, EventArgs e)
        {
            panel_reg.Visible = false;
            this.Text = "用户登录";
            textBox_acct.Focus();
        }

        /// <summary>
        /// Also called with null arguments after a successful reset request, which is safe because
        /// it ignores both arguments.
        /// </summary>
        private void button_forget_back_Click(object sender, EventArgs e)
        {
            panel_forget.Visible = false;
            this.Text = "用户登录";
            textBox_acct.Focus();
        }

        private void linkLabel_pass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Dock is set again on each open so the panel fills the form whatever its designer
            // position.
            panel_forget.Dock = DockStyle.Fill;
            panel_forget.Visible = true;
            textBox_forget_mail.Text = "";
            textBox_forget_mail.Focus();
            this.Text = "密码重置";
        }

        private void linkLabel_reg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panel_reg.Dock = DockStyle.Fill;
            panel_reg.Visible = true;
            // All three boxes are cleared on every open so entries from an earlier attempt don't
            // carry over.
            textBox_reg_mail.Text = "";
            textBox_reg_pass.Text = "";
            textBox_reg_code.Text = "";
            textBox_reg_mail.Focus();
            this.Text = "注册用户";
        }

        /// <summary>
        /// While a sub-panel is visible, this message and parameter pair are swallowed. The panel
        /// is hidden and the login view restored instead of the message reaching the base handler.
        /// Registration is checked first, so only one panel is closed per message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 274 && (int)m.WParam == 61536)
            {
                if (panel_reg.Visible)
                {
                    panel_reg.Visible = false;
                    this.Text = "用户登录";
                    textBox_acct.Focus();
                    return;
                }
                if (panel_forget.Visible)
                {
                    panel_forget.Visible = false;
                    this.Text = "用户登录";
                    textBox_acct.Focus();
                    return;
                }
            }
            // Every other message, and this one when neither panel is visible, gets default
            // handling.
            base.WndProc(ref m);
        }

        private void Login_Load(object sender, EventArgs e)
        {
            textBox_acct.Focus();
            // The designer places both panels at offset positions, so docking here makes them fill
            // the form before either is first shown.
            panel_forget.Dock = DockStyle.Fill;
            panel_reg.Dock = DockStyle.Fill;
        }

        private void button_forget_reset_Click(object sender, EventArgs e)
        {
            // The checks run in order: non-empty, address pattern, then an existing account on the
            // server. Only an address that passes all three triggers the reset request. Each
            // failure shows a hint and refocuses the box.
            if (textBox_forget_mail.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请输入邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_forget_mail.Focus();
                return;
            }
            if (!IsEmail(textBox_forget_mail.Text.Trim()))
            {
                MessageBox.Show("请输入有效邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_forget_mail.Focus();
                return;
            }
            if (!IsMailInUse(textBox_forget_mail.Text.Trim()))
            {
                MessageBox.Show("邮箱号不存在，请输入有效邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_forget_mail.Focus();
                return;
            }
            // The panel only closes when the request succeeds. On failure the typed address stays
            // for a retry.
            if (ResetPasswd(textBox_forget_mail.Text.Trim(), "1537")) button_forget_back_Click(null, null);
        }

        /// <summary>
        /// Posts the mail and action code to the reset endpoint. The server's data text is shown
        /// either way, under a success or error caption. Returns true only for flag 1.
        /// </summary>
        public bool ResetPasswd(string mailno, string action_type)
        {
            Captcha captchaIn = new Captcha();

            captchaIn.mailno = mailno;
            captchaIn.action_type = action_type;

            String url_ = HttpConnect.url + "/member/manager/addResetPass.json";

            Dictionary<String, String> param = new Dictionary<String, String>();

            string jsonCaptchaIn = Newtonsoft.Json.JsonConvert.SerializeObject(captchaIn);

            param.Add("actions", jsonCaptchaIn);

            string result = HttpConnect.POST(url_, param);

            TPubReturn returnStr = Newtonsoft.Json.JsonConvert.DeserializeObject<TPubReturn>(result);

            if (returnStr.flag.Equals(1))
            {
                MessageBox.Show(returnStr.data, "成功信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            else
            {
                MessageBox.Show(returnStr.data, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Same flow as ResetPasswd but posts to the captcha endpoint. The registration panel calls
        /// it to have a code sent before submitting.
        /// </summary>
        public bool SetCaptcha(string mailno, string action_type)
        {
            Captcha captchaIn = new Captcha();

            captchaIn.mailno = mailno;
            captchaIn.action_type = action_type;

            String url_ = HttpConnect.url + "/member/manager/addCaptcha.json";

            Dictionary<String, String> param = new Dictionary<String, String>();

            string jsonCaptchaIn = Newtonsoft.Json.JsonConvert.SerializeObject(captchaIn);

            param.Add("actions", jsonCaptchaIn);

            string result = HttpConnect.POST(url_, param);

            TPubReturn returnStr = Newtonsoft.Json.JsonConvert.DeserializeObject<TPubReturn>(result);

            if (returnStr.flag.Equals(1))
            {
                MessageBox.Show(returnStr.data, "成功信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            else
            {
                MessageBox.Show(returnStr.data, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Queries members by acct = mail and returns true only when the reply flag is 1 and the
        /// data array is non-empty. Any other flag counts as not in use. Registration requires
        /// false here and reset requires true.
        /// </summary>
        public bool IsMailInUse(string mailno)
        {
            Member member = new Member();

            // The other filter fields are sent as empty strings, leaving the account as the only
            // non-empty field.
            member.pkid = "";
            member.acct = mailno;
            member.status = "";
            member.valid_act = "";
            member.province = "";
            string url_ = HttpConnect.url + "/member/manager/queryMemberss.json";

            Dictionary<String, String> param = new Dictionary<String, String>();

            string jsonMember = Newtonsoft.Json.JsonConvert.SerializeObject(member);

            param.Add("actions", jsonMember);

            string result = HttpConnect.POST(url_, param);

            TDbsReturn returnStr = Newtonsoft.Json.JsonConvert.DeserializeObject<TDbsReturn>(result);

            if (returnStr.flag.Equals(1))
            {
                if (returnStr.data.Length > 0) return true;
            }

            return false;
        }

        public bool IsEmail(string value)
        {
            return Regex.IsMatch(value, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }

        private void linkLabel_code_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (textBox_reg_mail.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请输入邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_reg_mail.Focus();
                return;
            }
            if (!IsEmail(textBox_reg_mail.Text.Trim()))
            {
                MessageBox.Show("请输入有效邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_reg_mail.Focus();
                return;
            }
            // The inverse of the reset check: an address that already has an account cannot
            // request a registration code.
            if (IsMailInUse(textBox_reg_mail.Text.Trim()))
            {
                MessageBox.Show("该邮箱号已存在，请输入另外的邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_reg_mail.Focus();
                return;
            }
            // The return value is not used. The panel stays open either way so the user can type
            // the code that arrives.
            SetCaptcha(textBox_reg_mail.Text.Trim(), "1536");
        }

        /// <summary>
        /// Unlike the code request, this does not call IsMailInUse, so the server decides whether
        /// the address is taken or the code is wrong.
        /// </summary>
        private void button_reg_ok_Click(object sender, EventArgs e)
        {
            if (textBox_reg_mail.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请输入邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_reg_mail.Focus();
                return;
            }
            if (!IsEmail(textBox_reg_mail.Text.Trim()))
            {
                MessageBox.Show("请输入有效邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_reg_mail.Focus();
                return;
            }
            // Lengths are counted after Trim. For example, " 12345 " trims to 5 characters and is
            // rejected. MaxLength 6 and 4 on the boxes keep longer input out.
            if (textBox_reg_pass.Text.Trim().Length != 6)
            {
                MessageBox.Show("请输入6位密码", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_reg_pass.Focus();
                return;
            }
            if (textBox_reg_code.Text.Trim().Length != 4)
            {
                MessageBox.Show("请输入4位验证码", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_reg_code.Focus();
                return;
            }

            Captcha captchaIn = new Captcha();

            captchaIn.pkid = "";
            captchaIn.mailno = textBox_reg_mail.Text.Trim();
            // Only the value returned by PublicValue.EncryptString goes into the request, not the
            // text typed in the box.
            captchaIn.pass = PublicValue.EncryptString(textBox_reg_pass.Text.Trim());
            captchaIn.captchano = textBox_reg_code.Text.Trim();

            String url_ = HttpConnect.url + "/member/manager/addMembers.json";

            Dictionary<String, String> param = new Dictionary<String, String>();

            string jsonCaptchaIn = Newtonsoft.Json.JsonConvert.SerializeObject(captchaIn);

            param.Add("actions", jsonCaptchaIn);

            string result = HttpConnect.POST(url_, param);

            TPubReturn returnStr = Newtonsoft.Json.JsonConvert.DeserializeObject<TPubReturn>(result);

            if (returnStr.flag.Equals(1))
            {
                MessageBox.Show("注册成功，现在可以登录了！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Returns to the login view so the user can sign in with the new account.
                button_reg_back_Click(null, null);
            }
            else MessageBox.Show(returnStr.data, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void button_login_Click(object sender, EventArgs e)
        {
            if (textBox_acct.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请输入邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_acct.Focus();
                return;
            }
            if (!IsEmail(textBox_acct.Text.Trim()))
            {
                MessageBox.Show("请输入有效邮箱", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_acct.Focus();
                return;
            }
            // Same six-character rule as registration, so a password shorter or longer after
            // trimming never reaches the server.
            if (textBox_pass.Text.Trim().Length != 6)
            {
                MessageBox.Show("请输入6位密码", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_pass.Focus();
                return;
            }

            Captcha captchaIn = new Captcha();

            captchaIn.mailno = textBox_acct.Text.Trim();
            captchaIn.pass = PublicValue.EncryptString(textBox_pass.Text.Trim());
            // Sends the board ID with the credentials, which ties the login to this machine.
            captchaIn.mch_no = UDP.GetSystemInfo.GetMotherBoardID();

            String url_ = HttpConnect.url + "/member/manager/addMembersLogin.json";

            Dictionary<String, String> param = new Dictionary<String, String>();

            string jsonCaptchaIn = Newtonsoft.Json.JsonConvert.SerializeObject(captchaIn);

            param.Add("actions", jsonCaptchaIn);

            string result = HttpConnect.POST(url_, param);

            // The reply is first read as TMemberReturn. If that throws, including on an empty data
            // array, the catch re-reads the same text as TPubReturn.
            try
            {
                TMemberReturn returnMember = Newtonsoft.Json.JsonConvert.DeserializeObject<TMemberReturn>(result);

                if (returnMember.flag.Equals(1))
                {
                    // Copies acct, pkid and status from the first returned member into shared
                    // static state, which other code can read after the dialog closes.
                    PublicValue.member.acct = returnMember.data[0].acct;
                    PublicValue.member.pkid = returnMember.data[0].pkid;
                    PublicValue.member.status = returnMember.data[0].status;
                    // OK is set before Close so the ShowDialog caller can tell a successful login
                    // from exit.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception)
            {
                try
                {
                    TPubReturn returnStr = Newtonsoft.Json.JsonConvert.DeserializeObject<TPubReturn>(result);

                    // The server's data text is shown only when the fallback reply's flag is not 1.
                    if (!returnStr.flag.Equals(1)) MessageBox.Show(returnStr.data, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    // A reply that is no JSON at all.
                    MessageBox.Show(ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            
        }

        

        /// <summary>
        /// Disposes the components container only during explicit disposal, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. panel_forget and panel_reg are added to panel_login first, which
        /// puts them on top of the z-order so they cover the login fields when visible. The account
        /// and password boxes start filled with preset text. Both password boxes mask input with
        /// '*'.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Login));
            panel_login = new Panel();
            panel_forget = new Panel();
            button_forget_back = new Button();
            button_forget_reset = new Button();
            textBox_forget_mail = new TextBox();
            label1 = new Label();
            panel_reg = new Panel();
            linkLabel_code = new LinkLabel();
            button_reg_back = new Button();
            button_reg_ok = new Button();
            textBox_reg_code = new TextBox();
            textBox_reg_pass = new TextBox();
            textBox_reg_mail = new TextBox();
            label5 = new Label();
            label4 = new Label();
            label_mail = new Label();
            linkLabel_pass = new LinkLabel();
            button_test = new Button();
            linkLabel_reg = new LinkLabel();
            button_login = new Button();
            textBox_pass = new TextBox();
            textBox_acct = new TextBox();
            label3 = new Label();
            label2 = new Label();
            panel_login.SuspendLayout();
            panel_forget.SuspendLayout();
            panel_reg.SuspendLayout();
            SuspendLayout();
            // 
            // panel_login
            // 
            panel_login.BackgroundImage = Properties.Resources.backgroundcolor;
            panel_login.Controls.Add(panel_forget);
            panel_login.Controls.Add(panel_reg);
            panel_login.Controls.Add(linkLabel_pass);
            panel_login.Controls.Add(button_test);
            panel_login.Controls.Add(linkLabel_reg);
            panel_login.Controls.Add(button_login);
            panel_login.Controls.Add(textBox_pass);
            panel_login.Controls.Add(textBox_acct);
            panel_login.Controls.Add(label3);
            panel_login.Controls.Add(label2);
            panel_login.Dock = DockStyle.Fill;
            panel_login.Location = new Point(0, 0);
            panel_login.Margin = new Padding(0);
            panel_login.Name = "panel_login";
            panel_login.Size = new Size(496, 237);
            panel_login.TabIndex = 0;
            // 
            // panel_forget
            // 
            panel_forget.BackColor = Color.Transparent;
            panel_forget.Controls.Add(button_forget_back);
            panel_forget.Controls.Add(button_forget_reset);
            panel_forget.Controls.Add(textBox_forget_mail);
            panel_forget.Controls.Add(label1);
            panel_forget.Location = new Point(469, 20);
            panel_forget.Name = "panel_forget";
            panel_forget.Size = new Size(490, 237);
            panel_forget.TabIndex = 11;
            panel_forget.Visible = false;
            // 
            // button_forget_back
            // 
            button_forget_back.Location = new Point(321, 128);
            button_forget_back.Name = "button_forget_back";
            button_forget_back.Size = new Size(117, 34);
            button_forget_back.TabIndex = 3;
            button_forget_back.Text = "返回&B";
            button_forget_back.UseVisualStyleBackColor = true;
            button_forget_back.Click += button_forget_back_Click;
            // 
            // button_forget_reset
            // 
            button_forget_reset.Location = new Point(172, 128);
            button_forget_reset.Name = "button_forget_reset";
            button_forget_reset.Size = new Size(117, 34);
            button_forget_reset.TabIndex = 2;
            button_forget_reset.Text = "密码重置&R";
            button_forget_reset.UseVisualStyleBackColor = true;
            button_forget_reset.Click += button_forget_reset_Click;
            // 
            // textBox_forget_mail
            // 
            textBox_forget_mail.Location = new Point(172, 36);
            textBox_forget_mail.Name = "textBox_forget_mail";
            textBox_forget_mail.Size = new Size(267, 30);
            textBox_forget_mail.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(77, 41);
            label1.Name = "label1";
            label1.Size = new Size(89, 20);
            label1.TabIndex = 0;
            label1.Text = "邮  箱：";
            // 
            // panel_reg
            // 
            panel_reg.BackColor = Color.Transparent;
            panel_reg.Controls.Add(linkLabel_code);
            panel_reg.Controls.Add(button_reg_back);
            panel_reg.Controls.Add(button_reg_ok);
            panel_reg.Controls.Add(textBox_reg_code);
            panel_reg.Controls.Add(textBox_reg_pass);
            panel_reg.Controls.Add(textBox_reg_mail);
            panel_reg.Controls.Add(label5);
            panel_reg.Controls.Add(label4);
            panel_reg.Controls.Add(label_mail);
            panel_reg.Location = new Point(423, 128);
            panel_reg.Name = "panel_reg";
            panel_reg.Size = new Size(485, 225);
            panel_reg.TabIndex = 10;
            panel_reg.Visible = false;
            // 
            // linkLabel_code
            // 
            linkLabel_code.AutoSize = true;
            linkLabel_code.Location = new Point(365, 34);
            linkLabel_code.Name = "linkLabel_code";
            linkLabel_code.Size = new Size(109, 20);
            linkLabel_code.TabIndex = 8;
            linkLabel_code.TabStop = true;
            linkLabel_code.Text = "获取验证码";
            linkLabel_code.LinkClicked += linkLabel_code_LinkClicked;
            // 
            // button_reg_back
            // 
            button_reg_back.Location = new Point(277, 175);
            button_reg_back.Name = "button_reg_back";
            button_reg_back.Size = new Size(97, 34);
            button_reg_back.TabIndex = 7;
            button_reg_back.Text = "返回&B";
            button_reg_back.UseVisualStyleBackColor = true;
            button_reg_back.Click += button_reg_back_Click;
            // 
            // button_reg_ok
            // 
            button_reg_ok.Location = new Point(116, 175);
            button_reg_ok.Name = "button_reg_ok";
            button_reg_ok.Size = new Size(111, 34);
            button_reg_ok.TabIndex = 6;
            button_reg_ok.Text = "注册&R";
            button_reg_ok.UseVisualStyleBackColor = true;
            button_reg_ok.Click += button_reg_ok_Click;
            // 
            // textBox_reg_code
            // 
            textBox_reg_code.Location = new Point(155, 123);
            textBox_reg_code.MaxLength = 4;
            textBox_reg_code.Name = "textBox_reg_code";
            textBox_reg_code.Size = new Size(209, 30);
            textBox_reg_code.TabIndex = 5;
            // 
            // textBox_reg_pass
            // 
            textBox_reg_pass.Location = new Point(155, 76);
            textBox_reg_pass.MaxLength = 6;
            textBox_reg_pass.Name = "textBox_reg_pass";
            textBox_reg_pass.PasswordChar = '*';
            textBox_reg_pass.Size = new Size(209, 30);
            textBox_reg_pass.TabIndex = 4;
            // 
            // textBox_reg_mail
            // 
            textBox_reg_mail.Location = new Point(155, 29);
            textBox_reg_mail.Name = "textBox_reg_mail";
            textBox_reg_mail.Size = new Size(209, 30);
            textBox_reg_mail.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(70, 128);
            label5.Name = "label5";
            label5.Size = new Size(89, 20);
            label5.TabIndex = 2;
            label5.Text = "验证号：";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(70, 81);
            label4.Name = "label4";
            label4.Size = new Size(89, 20);
            label4.TabIndex = 1;
            label4.Text = "密  码：";
            // 
            // label_mail
            // 
            label_mail.AutoSize = true;
            label_mail.Location = new Point(70, 34);
            label_mail.Name = "label_mail";
            label_mail.Size = new Size(89, 20);
            label_mail.TabIndex = 0;
            label_mail.Text = "邮  箱：";
            // 
            // linkLabel_pass
            // 
            linkLabel_pass.AutoSize = true;
            linkLabel_pass.BackColor = Color.Transparent;
            linkLabel_pass.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            linkLabel_pass.Location = new Point(122, 201);
            linkLabel_pass.Name = "linkLabel_pass";
            linkLabel_pass.Size = new Size(92, 27);
            linkLabel_pass.TabIndex = 9;
            linkLabel_pass.TabStop = true;
            linkLabel_pass.Text = "忘记密码";
            linkLabel_pass.LinkClicked += linkLabel_pass_LinkClicked;
            // 
            // button_test
            // 
            button_test.BackColor = Color.Transparent;
            button_test.FlatAppearance.BorderSize = 0;
            button_test.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            button_test.Location = new Point(263, 128);
            button_test.Name = "button_test";
            button_test.Size = new Size(111, 34);
            button_test.TabIndex = 8;
            button_test.Text = "退出&C";
            button_test.UseVisualStyleBackColor = false;
            button_test.Click += button_test_Click;
            // 
            // linkLabel_reg
            // 
            linkLabel_reg.AutoSize = true;
            linkLabel_reg.BackColor = Color.Transparent;
            linkLabel_reg.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            linkLabel_reg.Location = new Point(272, 201);
            linkLabel_reg.Name = "linkLabel_reg";
            linkLabel_reg.Size = new Size(92, 27);
            linkLabel_reg.TabIndex = 7;
            linkLabel_reg.TabStop = true;
            linkLabel_reg.Text = "立即注册";
            linkLabel_reg.LinkClicked += linkLabel_reg_LinkClicked;
            // 
            // button_login
            // 
            button_login.BackColor = Color.Transparent;
            button_login.FlatAppearance.BorderSize = 0;
            button_login.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            button_login.Location = new Point(116, 128);
            button_login.Name = "button_login";
            button_login.Size = new Size(111, 34);
            button_login.TabIndex = 6;
            button_login.Text = "登录&O";
            button_login.UseVisualStyleBackColor = false;
            button_login.Click += button_login_Click;
            // 
            // textBox_pass
            // 
            textBox_pass.Location = new Point(188, 75);
            textBox_pass.MaxLength = 6;
            textBox_pass.Name = "textBox_pass";
            textBox_pass.PasswordChar = '*';
            textBox_pass.Size = new Size(186, 30);
            textBox_pass.TabIndex = 5;
            textBox_pass.Text = "000000";
            // 
            // textBox_acct
            // 
            textBox_acct.Location = new Point(188, 28);
            textBox_acct.Name = "textBox_acct";
            textBox_acct.Size = new Size(186, 30);
            textBox_acct.TabIndex = 4;
            textBox_acct.Text = "demo@mail.example";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.Location = new Point(92, 77);
            label3.Name = "label3";
            label3.Size = new Size(84, 27);
            label3.TabIndex = 3;
            label3.Text = "密  码：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.Location = new Point(92, 30);
            label2.Name = "label2";
            label2.Size = new Size(84, 27);
            label2.TabIndex = 2;
            label2.Text = "邮  箱：";
            // 
            // Login
            // 
            AutoScaleDimensions = new SizeF(10F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(496, 237);
            Controls.Add(panel_login);
            Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "用户登录";
            TopMost = true;
            Load += Login_Load;
            panel_login.ResumeLayout(false);
            panel_login.PerformLayout();
            panel_forget.ResumeLayout(false);
            panel_forget.PerformLayout();
            panel_reg.ResumeLayout(false);
            panel_reg.PerformLayout();
            ResumeLayout(false);

        }
    }
}
