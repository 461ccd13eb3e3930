using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using BRANELOR;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        private static void Type(Login login, string box, string text)
        {
            Ui.Get<TextBox>(login, box).Text = text;
        }

        private static void Click(Login login, string button)
        {
            Ui.Get<Button>(login, button).PerformClick();
        }

        [Fact]
        public void Login_PrefilledAccountSignsInAndSetsTheMember()
        {
            Ui.Run(() =>
            {
                Stand.Server.ToString();
                using (Login login = new Login())
                {
                    login.Show();
                    Click(login, "button_login");
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    Assert.Equal("demo@mail.example", PublicValue.member.acct);
                    Assert.Equal("1", PublicValue.member.pkid);
                    Assert.Equal("1534", PublicValue.member.status);
                }
            });
        }

        [Fact]
        public void Login_ChecksTheMailAndPasswordBeforeAsking()
        {
            Ui.Run(() =>
            {
                Stand.Server.ToString();
                using (Dialogs d = new Dialogs())
                using (Login login = new Login())
                {
                    login.Show();
                    int calls = Stand.Server.LogSnapshot().Count;
                    Type(login, "textBox_acct", " ");
                    Click(login, "button_login");
                    Assert.Equal("请输入邮箱", d.Last);
                    Type(login, "textBox_acct", "demo.mail.example");
                    Click(login, "button_login");
                    Assert.Equal("请输入有效邮箱", d.Last);
                    Type(login, "textBox_acct", "demo@mail.example");
                    Type(login, "textBox_pass", "00000");
                    Click(login, "button_login");
                    Assert.Equal("请输入6位密码", d.Last);
                    Assert.Equal(calls, Stand.Server.LogSnapshot().Count);

                    Type(login, "textBox_pass", "999999");
                    Click(login, "button_login");
                    Assert.Equal("邮箱或密码错误", d.Last);
                    Assert.NotEqual(DialogResult.OK, login.DialogResult);

                    // a reply that is no JSON, such as a page from a proxy, is shown as a message
                    using (HttpListener proxy = new HttpListener())
                    {
                        proxy.Prefixes.Add("http://127.0.0.1:18081/");
                        proxy.Start();
                        proxy.BeginGetContext(ar =>
                        {
                            HttpListenerContext page = proxy.EndGetContext(ar);
                            byte[] html = Encoding.UTF8.GetBytes("<html><body>维护中</body></html>");
                            page.Response.OutputStream.Write(html, 0, html.Length);
                            page.Response.Close();
                        }, null);
                        string url = HttpConnect.url;
                        HttpConnect.url = "http://127.0.0.1:18081";
                        int shown = d.Messages.Count;
                        try
                        {
                            Click(login, "button_login");
                        }
                        finally
                        {
                            HttpConnect.url = url;
                        }
                        Assert.Equal(shown + 1, d.Messages.Count);
                        Assert.NotEqual(DialogResult.OK, login.DialogResult);
                    }
                }
            });
        }

        [Fact]
        public void Register_NewAddressGetsACodeRegistersAndSignsIn()
        {
            Ui.Run(() =>
            {
                Stand.Server.ToString();
                string mail = "user" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
                using (Dialogs d = new Dialogs())
                using (Login login = new Login())
                {
                    login.Show();
                    Ui.Call(login, "linkLabel_reg_LinkClicked", null, null);
                    Assert.True(Ui.Get<Panel>(login, "panel_reg").Visible);
                    Assert.Equal("注册用户", login.Text);

                    Type(login, "textBox_reg_mail", "demo@mail.example");
                    Ui.Call(login, "linkLabel_code_LinkClicked", null, null);
                    Assert.Equal("该邮箱号已存在，请输入另外的邮箱", d.Last);

                    Type(login, "textBox_reg_mail", mail);
                    Ui.Call(login, "linkLabel_code_LinkClicked", null, null);
                    string code = Stand.Server.LastCaptcha(mail);
                    Assert.Contains(Stand.Server.LogSnapshot(), l => l.Contains("MAIL to " + mail) && l.Contains(code));

                    Type(login, "textBox_reg_pass", "123456");
                    Type(login, "textBox_reg_code", code == "0000" ? "1111" : "0000");
                    Click(login, "button_reg_ok");
                    Assert.Equal("验证码错误", d.Last);
                    Type(login, "textBox_reg_code", code);
                    Click(login, "button_reg_ok");
                    Assert.Equal("注册成功，现在可以登录了！", d.Last);
                    Assert.False(Ui.Get<Panel>(login, "panel_reg").Visible);
                    Assert.Equal("用户登录", login.Text);

                    Type(login, "textBox_acct", mail);
                    Type(login, "textBox_pass", "123456");
                    Click(login, "button_login");
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    Assert.Equal(mail, PublicValue.member.acct);
                }
            });
        }

        [Fact]
        public void ResetPassword_WarnsForAnUnknownAddressAndMailsAKnownOne()
        {
            Ui.Run(() =>
            {
                Stand.Server.ToString();
                using (Dialogs d = new Dialogs())
                using (Login login = new Login())
                {
                    login.Show();
                    Ui.Call(login, "linkLabel_pass_LinkClicked", null, null);
                    Assert.True(Ui.Get<Panel>(login, "panel_forget").Visible);

                    Type(login, "textBox_forget_mail", "nobody@mail.example");
                    Click(login, "button_forget_reset");
                    Assert.Equal("邮箱号不存在，请输入有效邮箱", d.Last);
                    Assert.True(Ui.Get<Panel>(login, "panel_forget").Visible);

                    Type(login, "textBox_forget_mail", "demo@mail.example");
                    Click(login, "button_forget_reset");
                    Assert.Contains("demo@mail.example", d.Last);
                    Assert.False(Ui.Get<Panel>(login, "panel_forget").Visible);

                    // the window's close button while a panel shows returns to the login view
                    Ui.Call(login, "linkLabel_reg_LinkClicked", null, null);
                    Message close = Message.Create(login.Handle, 274, (IntPtr)61536, IntPtr.Zero);
                    Ui.Call(login, "WndProc", close);
                    Assert.False(Ui.Get<Panel>(login, "panel_reg").Visible);
                    Assert.True(login.Visible);

                    Click(login, "button_test");
                    Assert.Equal(DialogResult.Cancel, login.DialogResult);
                }
            });
        }
    }
}
