/*
 * Dialog that changes the logged-in member's six-character password against the server in two
 * steps. When the old password reaches six characters, it is encrypted with
 * PublicValue.EncryptString and posted for verification, and only a success flag unlocks the
 * new-password box. The new password must also reach six characters and differ from the old one
 * before OK is enabled. OK then posts both encrypted values and closes the dialog on success. Both
 * requests send the serialized Member in an "actions" form field and read a TPubReturn, where flag
 * 1 means success and data carries the message to show.
 */
using System;
using System.Windows.Forms;
using BRANELOR.Entitys;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BRANELOR
{
    public partial class PassWord : Form
    {
        public PassWord()
        {
            InitializeComponent();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every edit, but the server check happens only when the length is exactly 6,
        /// which is also the box's MaxLength. Deleting one character and retyping it sends the
        /// check again.
        /// </summary>
        private void textBox_old_TextChanged(object sender, EventArgs e)
        {
            if (textBox_old.Text.Length == 6)
            {
                Member member = new Member();
                member.pkid = PublicValue.member.pkid;
                member.pass = PublicValue.EncryptString(textBox_old.Text);

                String url = HttpConnect.url + "/member/manager/queryMemberOldPass.json";
                Dictionary<string, string> dic = new Dictionary<string, string>();
                String json = JsonConvert.SerializeObject(member);
                dic.Add("actions", json);
                String result = HttpConnect.POST(url, dic);

                // Nothing here catches a reply that fails to deserialize, so the exception escapes
                // this event handler.
                TPubReturn t = JsonConvert.DeserializeObject<TPubReturn>(result);
                if (t.flag.Equals(1))
                {
                    this.textBox_new.Enabled = true;
                    this.textBox_new.Focus();
                }
                else
                {
                    MessageBox.Show(t.data, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void textBox_new_TextChanged(object sender, EventArgs e)
        {
            // OK is disabled first, so any edit that moves away from a valid six-character value
            // turns it off again.
            this.button_ok.Enabled = false;
            if (textBox_new.Text.Length == 6)
            {
                // Compares the plaintext values ordinally, before either is encrypted.
                if (textBox_new.Text.Equals(textBox_old.Text))
                {
                    MessageBox.Show("新旧密码不能相同", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    this.button_ok.Enabled = true;
                    this.button_ok.Focus();
                }
            }
        }

        private void PassWord_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Focus is set in Shown because a control can take focus only once the form is visible.
        /// </summary>
        private void PassWord_Shown(object sender, EventArgs e)
        {
            textBox_old.Focus();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            Member member = new Member();
            member.pkid = PublicValue.member.pkid;
            member.pass = PublicValue.EncryptString(textBox_old.Text);
            // The new password travels in the acct field, while pass carries the old one for the
            // server to check again.
            member.acct = PublicValue.EncryptString(textBox_new.Text);

            String url = HttpConnect.url + "/member/manager/addChangePass.json";
            Dictionary<string, string> dic = new Dictionary<string, string>();
            String json = JsonConvert.SerializeObject(member);
            dic.Add("actions", json);
            String result = HttpConnect.POST(url, dic);

            TPubReturn t = JsonConvert.DeserializeObject<TPubReturn>(result);
            if (t.flag.Equals(1))
            {
                MessageBox.Show("更改密码成功，请妥善保存好新密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show(t.data, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
