/*
 * Registers this computer with the server when the form loads, keyed by a motherboard ID, and
 * stores the reply in the shared PublicValue member and package state. initMachine fills in the
 * account box, the badge image and the remaining-use label, and on a parse failure it shows the
 * server's message and disables login. The login button posts a sign-in record using the pkid that
 * initMachine stored, so it depends on an earlier successful initMachine. The renewal link opens
 * FormMarket and, on success, reruns initMachine to refresh the counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using BRANELOR.Entitys;
using SolsaRex.Entitys;
using System.Runtime.InteropServices;

namespace BRANELOR
{
    public partial class mchLogin : Form
    {
        #region Api

        [DllImport( "user32.dll" )]
        private static extern bool SetProcessDPIAware();

        #endregion Api

        public mchLogin()
        {
            // SetProcessDPIAware exists only from Windows major version 6 on, and it must run
            // before InitializeComponent creates any window to take effect.
            if ( Environment.OSVersion.Version.Major >= 6 )
            {
                SetProcessDPIAware();
            }

            InitializeComponent();
            Baidu_Trans_C_Sharp.init();
        }

        private void initMachine()
        {
            Machines mch = new Machines();
            mch.mch_no = UDP.GetSystemInfo.GetMotherBoardID(); //读取硬件后端

            string url = HttpConnect.url + "/member/manager/addMachineInit.json";

            Dictionary<string, string> dic = new Dictionary<string, string>();
            String jsonStr = JsonConvert.SerializeObject( mch );
            dic.Add( "actions", jsonStr );
            String dataStr = HttpConnect.POST( url, dic );

            // Any exception in this block, including from an empty data array or a null wechat_id,
            // drops into the catch, which rereads the same reply as a TPubReturn.
            try
            {
                TMachinesReturn reM = JsonConvert.DeserializeObject<TMachinesReturn>( dataStr );
                if ( reM.flag.Equals( 1 ) )
                {
                    PublicValue.gMaketPack.useNum = Convert.ToInt32( reM.data[ 0 ].use_nums );
                    PublicValue.gMaketPack.maxNum = Convert.ToInt32( reM.data[ 0 ].max_nums );

                    PublicValue.member.machine_pkid = reM.data[ 0 ].pkid;
                    // member.pkid takes the server's mch_no, and button_login_Click sends it back
                    // as the sign-in record's mch_no.
                    PublicValue.member.pkid = reM.data[ 0 ].mch_no;
                    PublicValue.member.acct = reM.data[ 0 ].acct_id;
                    if ( reM.data[ 0 ].wechat_id.IndexOf( "[Screen]" ) >= 0 )
                        PublicValue.member.weichat = "1";
                    else
                        PublicValue.member.weichat = "0";

                    textBox_acct.Text = PublicValue.member.acct;
                    if ( reM.data[ 0 ].is_formal.Equals( "Y" ) )
                    {
                        PublicValue.member.status = "1534";
                        pictureBox_acct.BackgroundImage = BRANELOR.Properties.Resources.正式会员;
                        // Remaining uses are maxNum minus useNum. For example, max 1000 and used
                        // 850 leave 150, which is at most 200, so the label turns red and the
                        // renewal link appears.
                        if ( PublicValue.gMaketPack.maxNum - PublicValue.gMaketPack.useNum <= 200 )
                        {
                            // panel1 fills the form from the origin, so this moves the label to x
                            // 0 and gives the longer warning more width.
                            label_times.Left = panel1.Left;
                            label_times.Text = "您仅剩" + ( PublicValue.gMaketPack.maxNum - PublicValue.gMaketPack.useNum ).ToString() + "次机会，为保证正常使用，请续费...";
                            label_times.ForeColor = Color.Red;
                            linkLabel_pay.Visible = true;
                        }
                        else
                        {
                            linkLabel_pay.Visible = false;
                            label_times.Text = "可正常使用...";
                        }
                    }
                    else
                    {
                        PublicValue.member.status = "1535";
                        // A trial member's remaining count is also kept as a string in valid_act.
                        // For example, max 200 and used 50 give "150".
                        PublicValue.member.valid_act = ( PublicValue.gMaketPack.maxNum - PublicValue.gMaketPack.useNum ).ToString();
                        pictureBox_acct.BackgroundImage = BRANELOR.Properties.Resources.临时会员;
                        label_times.Text = "可试用次数：" + ( PublicValue.gMaketPack.maxNum - PublicValue.gMaketPack.useNum ).ToString() + "次";
                        linkLabel_pay.Visible = true;
                    }
                }
            }
            catch ( Exception )
            {
                TPubReturn reP = JsonConvert.DeserializeObject<TPubReturn>( dataStr );
                if ( !reP.flag.Equals( 1 ) )
                    MessageBox.Show( reP.data, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                // Login is disabled on every path through this catch, whatever the flag says, and
                // nothing shown here enables it again.
                button_login.Enabled = false;

            }
        }

        private void mchLogin_Load( object sender, EventArgs e )
        {
            initMachine();
        }

        private void button_test_Click( object sender, EventArgs e )
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void button_login_Click( object sender, EventArgs e )
        {
            MachineLog mlog = new MachineLog();
            mlog.mch_no = PublicValue.member.pkid;

            string url = HttpConnect.url + "/member/manager/addMachineLogin.json";

            Dictionary<string, string> dic = new Dictionary<string, string>();
            String jsonStr = JsonConvert.SerializeObject( mlog );
            dic.Add( "actions", jsonStr );
            String dataStr = HttpConnect.POST( url, dic );
            try
            {
                TPubReturn reP = JsonConvert.DeserializeObject<TPubReturn>( dataStr );
                // Any nonzero flag counts as success, is kept in gMaketPack.ext, and closes the
                // form with DialogResult.OK. A zero flag means refusal and shows the server's
                // message instead.
                if ( !reP.flag.Equals( 0 ) )
                {
                    PublicValue.gMaketPack.ext = reP.flag;
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else
                    MessageBox.Show( reP.data, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning );

            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }

        }

        private void linkLabel_pay_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            FormMarket Menu = new FormMarket();
            Menu.ShowDialog();
            // FormMarket reports its outcome through Tag. A null Tag is read as "Cancel", and only
            // "SUCC" refreshes the counts and labels.
            string dr = Menu.Tag == null ? "Cancel" : ( string )Menu.Tag;
            if ( dr.Equals( "SUCC" ) )
            {
                initMachine();
            }
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            Menu.Dispose();
        }

    }
}
