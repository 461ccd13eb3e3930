/*
 * Runs a package purchase screen: it loads up to six packages from the member server, lets the
 * user pick one, and takes payment through an Alipay QR code. The Shown event calls initData,
 * which fills market1 to market6 and draws the tiles. The tile mouse handlers set currMarketIndex,
 * and every later step reads it to pick the package. The pay button gets an order number from the
 * server, precreates the Alipay trade, draws its QR code, and starts a 90-second countdown timer
 * and a background polling thread. When a poll sees the trade paid, the thread posts a payment
 * record, adds the package's times to the shared quota and closes the form; going back, timing out
 * or closing cancels the poll.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Aop.Api.Request;
using Aop.Api.Response;


using Aop.Api;


using System.Security.Principal;


using pub;
using BRANELOR.Entitys;


using System.Threading;
using System.Web;
using System.Net.NetworkInformation;
using NAudio.Wave;
using BRANELOR.tran;





using BRANELOR.pub;
using BRANELOR.Properties;
using Newtonsoft.Json;
using System.Management;
using ThoughtWorks.QRCode.Codec;

namespace BRANELOR
{
    public partial class FormMarket : Form
    {
        /// <summary>
        /// One-based index of the chosen package, matching pictureBoxEx_1..6 and market1..6. It
        /// starts at 1 because initData draws the first tile focused. No switch on it has a default
        /// branch, so a value outside 1 to 6 adds no package fields and changes no tile.
        /// </summary>
        int currMarketIndex = 1;

        /// <summary>
        /// Six fixed package slots. initData fills them in the order the server lists them. A slot
        /// past the end of a shorter list keeps the values of a freshly constructed Market.
        /// </summary>
        Market market1 = new Market();
        Market market2 = new Market();
        Market market3 = new Market();
        Market market4 = new Market();
        Market market5 = new Market();
        Market market6 = new Market();

        /// <summary>
        /// Server order number for the trade under way. alipay sets it; LoopQuery reads it both to
        /// build its status query and to send it as payNo in the payment record.
        /// </summary>
        string trade_no = "";
        /// <summary>
        /// Price of the chosen package as a whole number. It is written into the trade's
        /// total_amount and into the QR panel's amount label.
        /// </summary>
        int trade_money = 0;
        /// <summary>
        /// Subject of the Alipay trade; the server requests send the same literal in their
        /// "subjects" field.
        /// </summary>
        String trade_subject = "lornerex";

        /// <summary>
        /// Alipay gateway client built once from the Config values, with JSON as the format. The
        /// precreate call on the UI thread and the status queries on the polling thread both go
        /// through this one instance.
        /// </summary>
        IAopClient client = new DefaultAopClient(Config.serverUrl, Config.appId,
                Config.merchant_private_key, "json", Config.version,
                Config.sign_type, Config.alipay_public_key, Config.charset);

        /// <summary>
        /// The latest polling thread and the cancellation source that stops it. Query replaces both
        /// on every call, and goback and FormClosed cancel whichever source is current.
        /// </summary>
        Thread thread = null;
        CancellationTokenSource queryCancel = null;

        /// <summary>
        /// Only builds the designer controls. Package data arrives later from FormMarket_Shown, so
        /// until then the tiles hold no package text.
        /// </summary>
        public FormMarket()
        {
            InitializeComponent();
        }

        ~FormMarket()
        {
            
        }

        /// <summary>
        /// Closing raises FormClosed, which stops the countdown and cancels any running poll.
        /// </summary>
        private void pictureBox_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hovering over the close icon swaps in the highlighted image; MouseLeave below puts the
        /// normal image back.
        /// </summary>
        private void pictureBox_close_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_close.BackgroundImage = global::BRANELOR.Properties.Resources.close;
        }

        private void pictureBox_close_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_close.BackgroundImage = global::BRANELOR.Properties.Resources.close_normal;
        }

        private void pictureBox_left_Click(object sender, EventArgs e)
        {
            
        }
       

        private void checkBox_aggree_CheckedChanged(object sender, EventArgs e)
        {
            
        }

      

        private void panel_market_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// The focus image is set as Image, on top of the box's BackgroundImage. MouseLeave clears
        /// Image so only the background arrow shows again.
        /// </summary>
        private void pictureBox_goback_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_goback.Image = global::BRANELOR.Properties.Resources.gobackfocus;
        }

        private void pictureBox_goback_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_goback.Image = null;
        }

        private void pictureBox_goback_MouseDown(object sender, MouseEventArgs e)
        {
           
        }


        /// <summary>
        /// Asks the server for a new order number for the chosen package. It posts the user id and
        /// the package id, price and times, with fixed action, channel, status and subject values.
        /// It returns the reply's data when the flag is 1 and an empty string otherwise, and alipay
        /// treats the empty string as failure. The POST returns its reply as a string, so the UI
        /// thread waits for it.
        /// </summary>
        private string GetPayNo()
        {
            string geturl = HttpConnect.url + "/member/manager/addMyPayNo.json";

            Dictionary<string, string> sValue = new Dictionary<string, string>();
            sValue.Add("actions", "SeqPayNo");
            sValue.Add("payChannel", "aliPay");

            sValue.Add("userId", PublicValue.member.machine_pkid);

            // Copies the fields of the slot that matches the selection. For example, an index of 3
            // sends market3.pkid, and market3.moneys and market3.times as strings.
            switch (currMarketIndex)
            {
                case 1:
                    sValue.Add("marketId", market1.pkid);
                    sValue.Add("moneys",Convert.ToString(market1.moneys));
                    sValue.Add("times", Convert.ToString(market1.times));
                    break;
                case 2:
                    sValue.Add("marketId", market2.pkid);
                    sValue.Add("moneys", Convert.ToString(market2.moneys));
                    sValue.Add("times", Convert.ToString(market2.times));
                    break;
                case 3:
                    sValue.Add("marketId", market3.pkid);
                    sValue.Add("moneys", Convert.ToString(market3.moneys));
                    sValue.Add("times", Convert.ToString(market3.times));
                    break;
                case 4:
                    sValue.Add("marketId", market4.pkid);
                    sValue.Add("moneys", Convert.ToString(market4.moneys));
                    sValue.Add("times", Convert.ToString(market4.times));
                    break;
                case 5:
                    sValue.Add("marketId", market5.pkid);
                    sValue.Add("moneys", Convert.ToString(market5.moneys));
                    sValue.Add("times", Convert.ToString(market5.times));
                    break;
                case 6:
                    sValue.Add("marketId", market6.pkid);
                    sValue.Add("moneys", Convert.ToString(market6.moneys));
                    sValue.Add("times", Convert.ToString(market6.times));
                    break;
            }
            sValue.Add("status", "1543");
            sValue.Add("subjects", "lornerex");
            string res = HttpConnect.POST(geturl, sValue);
            TPubReturn musicDataRes;
            musicDataRes = JsonConvert.DeserializeObject<TPubReturn>(res);
            if (musicDataRes.flag.Equals(1))
            {
                return musicDataRes.data;
            }
            return "";
        }

        /// <summary>
        /// Turns the trade's QR payload into the pay panel's background. The encoder draws in byte
        /// mode at scale 4 with medium error correction. The result is stretched to the panel size,
        /// and the Alipay logo is stamped at the center without scaling.
        /// </summary>
        private void DrawQrCode(string qrcode)
        {
            try
            {
                QRCodeEncoder qr = new QRCodeEncoder();
                qr.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                qr.QRCodeScale = 4;
                qr.QRCodeVersion = 0;
                qr.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                Bitmap bitmap = qr.Encode(qrcode, Encoding.GetEncoding("GB2312"));
                // The canvas is sized to panel_pay (354 by 361 in the designer), so the QR bitmap
                // is scaled to fill it whatever its own size.
                Bitmap canvas = new Bitmap(panel_pay.Width, panel_pay.Height);
                Graphics gs = Graphics.FromImage(canvas);
                gs.DrawImage(bitmap, 0, 0,panel_pay.Width,panel_pay.Height);
                Bitmap alipay = Resources.alipay;
                // Centers the logo with integer math. For a 354 by 361 panel, a logo w wide and h
                // tall lands at x = 177 - w/2 and y = 180 - h/2.
                gs.DrawImage(alipay,
                    panel_pay.Width / 2 - alipay.Width / 2,
                    panel_pay.Height / 2 - alipay.Height / 2,
                    alipay.Width, alipay.Height);
                gs.Dispose();
                alipay.Dispose();
                bitmap.Dispose();
                // The previous QR image is disposed before the new canvas replaces it, so repeated
                // payments do not pile up bitmaps. From here on the panel holds the only reference
                // to the canvas.
                panel_pay.BackgroundImage?.Dispose();
                panel_pay.BackgroundImage = canvas;

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Runs one payment attempt in this order: get an order number, take the price and title
        /// from the chosen slot, precreate the Alipay trade, then show the QR code and start the
        /// countdown and the polling. If the order number is empty or the precreate reply is an
        /// error, only a message box appears; no panel, timer or thread is started.
        /// </summary>
        private void alipay()
        {
            trade_no = GetPayNo();

            if (trade_no.Equals(""))
            {
                MessageBox.Show("生成支付订单出错，请联系客服！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Picks the price and the title text from the slot that currMarketIndex names. For
                // example, index 2 shows market2's name in quotes after the purchase prefix.
                switch (currMarketIndex)
                {
                    case 1:
                        trade_money = market1.moneys;
                        label_market.Text = "购买 \"" + market1.market_name + "\"";
                        break;
                    case 2:
                        trade_money = market2.moneys;
                        label_market.Text = "购买 \"" + market2.market_name + "\"";
                        break;
                    case 3:
                        trade_money = market3.moneys;
                        label_market.Text = "购买 \"" + market3.market_name + "\"";
                        break;
                    case 4:
                        trade_money = market4.moneys;
                        label_market.Text = "购买 \"" + market4.market_name + "\"";
                        break;
                    case 5:
                        trade_money = market5.moneys;
                        label_market.Text = "购买 \"" + market5.market_name + "\"";
                        break;
                    case 6:
                        trade_money = market6.moneys;
                        label_market.Text = "购买 \"" + market6.market_name + "\"";
                        break;
                }

                AlipayTradePrecreateRequest request = new AlipayTradePrecreateRequest();
                // Builds the business JSON by string concatenation. total_amount is the integer
                // price written without quotes, so a price of 100 gives "total_amount":100.
                // timeout_express "90m" gives the trade itself ninety minutes, which is separate
                // from the on-screen countdown.
                request.BizContent = "{" +
                "\"out_trade_no\":\"" + trade_no + "\"," +
                "\"total_amount\":" + trade_money.ToString() + "," +
                "\"subject\":\"" + trade_subject + "\", " +
                "\"timeout_express\":\"90m\"" +
                "}";
                // Synchronous gateway call on the UI thread; the form does not respond until the
                // reply arrives.
                AlipayTradePrecreateResponse response = client.Execute(request);

                if (response.IsError)
                {
                    MessageBox.Show("支付出错：" + response.Msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Docking to Fill makes the QR panel cover the whole form, whatever its
                    // designer location and size.
                    panel_qrcode.Dock = DockStyle.Fill;
                    panel_qrcode.Visible = true;
                    DrawQrCode(response.QrCode);

                    label_pay_money.Text = Convert.ToString(trade_money);

                    // Resets the countdown text before the timer runs. Each tick parses this text
                    // and subtracts one, so it must hold an integer.
                    label_Times.Text = "90";

                    if (!timer_round.Enabled)
                    {
                        timer_round.Start();
                    }

                    // Polling starts only after the QR code is drawn and the timer is running.
                    Query();
                }
            }
        }

        /// <summary>
        /// Creates a fresh cancellation source and a background thread for each payment. A
        /// background thread does not keep the process alive after the foreground threads end. The
        /// token is boxed as the thread's object parameter and unboxed in LoopQuery.
        /// </summary>
        private void Query()
        {
            queryCancel = new CancellationTokenSource();
            thread = new Thread(LoopQuery);
            thread.IsBackground = true;
            thread.Start(queryCancel.Token);
        }

        /// <summary>
        /// Polls the trade status every 2 seconds, up to 45 times: about 90 seconds, the same
        /// length as the countdown. A query that throws is skipped but still uses up one of the 45
        /// rounds. For example, a payment completed 9 seconds in is seen on the fifth poll, at
        /// about 10 seconds.
        /// </summary>
        private void LoopQuery(object msg)
        {
            bool flag = false;
            CancellationToken token = (CancellationToken)msg;
            AlipayTradeQueryRequest request = new AlipayTradeQueryRequest();
            // The query request is built once, from trade_no as it stands when the thread starts,
            // and every poll reuses it.
            request.BizContent = "{" +
            "\"out_trade_no\":\"" + trade_no + "\"" +
            "}";

            // A cancelled query ends after the poll under way, so a payment made by then is still
            // recorded.
            for (int i = 0; i < 45 && !token.IsCancellationRequested; i++)
            {
                Thread.Sleep(2000);
                AlipayTradeQueryResponse response;
                try
                {
                    // Only a thrown exception is skipped here. A reply with any status other than
                    // TRADE_SUCCESS simply moves on to the next round.
                    response = client.Execute(request);
                }
                catch (Exception)
                {
                    continue;
                }
                if (response.TradeStatus == "TRADE_SUCCESS")
                {
                    flag = true;
                    break;
                }
            }

            // Stops the countdown however the loop ended: payment seen, cancellation, or all 45
            // polls used.
            timer_round.Stop();

            if (flag)
            {
                // Records the payment with the server. Besides the fields GetPayNo sent, it adds
                // the order number as payNo, the member id as mch_no, and the package's db_type
                // and dt_length.
                string geturl = HttpConnect.url + "/member/manager/addMyPayData.json";

                Dictionary<string, string> sValue = new Dictionary<string, string>();
                sValue.Add("actions", "SeqPayNo");
                sValue.Add("payChannel", "aliPay");

                sValue.Add("userId", PublicValue.member.machine_pkid);

                sValue.Add("payNo", trade_no);
                sValue.Add("mch_no", PublicValue.member.pkid);

                // Times granted by the chosen package. It is captured here so the UI-thread code
                // below adds it to the shared quota.
                int nTimes = 0;

                switch (currMarketIndex)
                {
                    case 1:
                        sValue.Add("marketId", market1.pkid);
                        sValue.Add("moneys", Convert.ToString(market1.moneys));
                        sValue.Add("times", Convert.ToString(market1.times));
                        nTimes = market1.times;
                        sValue.Add("db_type", Convert.ToString(market1.db_type));
                        sValue.Add("dt_length", Convert.ToString(market1.dt_length));

                        break;
                    case 2:
                        sValue.Add("marketId", market2.pkid);
                        sValue.Add("moneys", Convert.ToString(market2.moneys));
                        sValue.Add("times", Convert.ToString(market2.times));
                        nTimes = market2.times;
                        sValue.Add("db_type", Convert.ToString(market2.db_type));
                        sValue.Add("dt_length", Convert.ToString(market2.dt_length));

                        break;
                    case 3:
                        sValue.Add("marketId", market3.pkid);
                        sValue.Add("moneys", Convert.ToString(market3.moneys));
                        sValue.Add("times", Convert.ToString(market3.times));
                        nTimes = market3.times;
                        sValue.Add("db_type", Convert.ToString(market3.db_type));
                        sValue.Add("dt_length", Convert.ToString(market3.dt_length));

                        break;
                    case 4:
                        sValue.Add("marketId", market4.pkid);
                        sValue.Add("moneys", Convert.ToString(market4.moneys));
                        sValue.Add("times", Convert.ToString(market4.times));
                        nTimes = market4.times;
                        sValue.Add("db_type", Convert.ToString(market4.db_type));
                        sValue.Add("dt_length", Convert.ToString(market4.dt_length));

                        break;
                    case 5:
                        sValue.Add("marketId", market5.pkid);
                        sValue.Add("moneys", Convert.ToString(market5.moneys));
                        sValue.Add("times", Convert.ToString(market5.times));
                        nTimes = market5.times;
                        sValue.Add("db_type", Convert.ToString(market5.db_type));
                        sValue.Add("dt_length", Convert.ToString(market5.dt_length));

                        break;
                    case 6:
                        sValue.Add("marketId", market6.pkid);
                        sValue.Add("moneys", Convert.ToString(market6.moneys));
                        sValue.Add("times", Convert.ToString(market6.times));
                        nTimes = market6.times;
                        sValue.Add("db_type", Convert.ToString(market6.db_type));
                        sValue.Add("dt_length", Convert.ToString(market6.dt_length));

                        break;
                }
                sValue.Add("status", "1544");
                sValue.Add("subjects", "lornerex");
                string res = HttpConnect.POST(geturl, sValue);
                TPubReturn musicDataRes;
                musicDataRes = JsonConvert.DeserializeObject<TPubReturn>(res);
                // The payment is recorded even when the form has been closed meanwhile.
                if (IsDisposed)
                    return;
                // With flag 1 the record was accepted. Invoke runs the rest on the UI thread: it
                // adds the package's times to the shared maxNum, shows the success message, sets
                // Tag to "SUCC" and closes. Tag is set before Close so it can still be read once
                // the form has closed.
                if (musicDataRes.flag == 1)
                {

                    this.Invoke(new Action(() =>
                    {                        
                        
                        PublicValue.gMaketPack.maxNum += nTimes;

                        FormShowMessage.Show("您已成功支付，感谢您使用云思助手！", "成功提示", FormShowMessage.enumMessageIcon.Information, FormShowMessage.enumMessageButton.OK);
                        this.Tag = "SUCC";
                        this.Close();
                    }));
                }
                else
                {
                    // The server did not accept the record, but the trade was paid. The local
                    // quota is still raised by the package's times, the paid-but-network-fault
                    // text appears in label_msg, and the form stays open.
                    this.Invoke(new Action(() =>
                    {
                        label_msg.Visible = true;
                        PublicValue.gMaketPack.maxNum += nTimes;
                        label_msg.Text = "您的支付已成功，但网络出故障，请联系客服！";
                    }));
                }
            }
            else if (!token.IsCancellationRequested)
            {
                this.Invoke(new Action(() =>
                {
                    pictureBox_goback_Click(null, null);
                }));
            }


        }

        /// <summary>
        /// Hides the message left by an earlier attempt. Payment runs only while the agreement box
        /// is checked, which it is by default from the designer.
        /// </summary>
        private void button_pay_Click(object sender, EventArgs e)
        {
            label_msg.Visible = false;
            if (checkBox_aggree.Checked)
                alipay();
            else
                MessageBox.Show("请查看并同意会员服务条款，然后再操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void panel_qrcode_Layout(object sender, LayoutEventArgs e)
        {

        }

        private void panel_qrcode_ForeColorChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hover highlighting. Only a tile that is not selected gets redrawn with the round image,
        /// so the selected tile keeps its round_focus look. The matching MouseLeave handlers
        /// restore round_move under the same condition.
        /// </summary>
        private void pictureBoxEx_left_MouseEnter(object sender, EventArgs e)
        {
            if(currMarketIndex != 1)
            {
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round, false);
            }
           
        }

        private void pictureBoxEx_middle_MouseEnter(object sender, EventArgs e)
        {
            if (currMarketIndex != 2)
            {
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round, false);
            }
        }

        private void pictureBoxEx_right_MouseEnter(object sender, EventArgs e)
        {
            if (currMarketIndex != 3)
            {
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round, false);
            }
        }

        private void pictureBoxEx_left_MouseLeave(object sender, EventArgs e)
        {
            if (currMarketIndex != 1)
            {
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
            }
        }

        private void pictureBoxEx_middle_MouseLeave(object sender, EventArgs e)
        {
            if (currMarketIndex != 2)
            {
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
            }
        }

        private void pictureBoxEx_right_MouseLeave(object sender, EventArgs e)
        {
            if (currMarketIndex != 3)
            {
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
            }
        }

        /// <summary>
        /// Only a left click selects a tile. It sets the index to 1, redraws all six tiles with
        /// only this one focused (true), and shows its price under the tiles. The other five
        /// MouseDown handlers follow the same pattern for their own index.
        /// </summary>
        private void pictureBoxEx_left_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currMarketIndex = 1;
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_focus, true);
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                label_money.Text = Convert.ToString(market1.moneys);
            }
        }

        private void pictureBoxEx_middle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currMarketIndex = 2;
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_focus, true);
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                label_money.Text = Convert.ToString(market2.moneys);
            }
        }

        private void pictureBoxEx_right_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currMarketIndex = 3;
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_focus, true);
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                label_money.Text = Convert.ToString(market3.moneys);
            }
        }

       
        /// <summary>
        /// Builds the rights text from the member's actions on the server. The first entry is
        /// fixed, and each returned market_name is appended after the separator "、". For example, a
        /// reply with names A and B gives the fixed entry, then 、A, then 、B. If the flag is not 1,
        /// the label keeps its current text.
        /// </summary>
        private void setMemberFun()
        {
            MarketAction ma = new MarketAction();
            ma.pkid = PublicValue.member.pkid;
            ma.status = "1518";

            string geturl = HttpConnect.url + "/member/manager/queryMemberActions.json";
            Dictionary<string, string> sValue = new Dictionary<string, string>();

            string sp_string = JsonConvert.SerializeObject(ma);
            sValue.Add("actions", sp_string);
            string res = HttpConnect.POST(geturl, sValue);
            TMarketActionReturn actionsRes = JsonConvert.DeserializeObject<TMarketActionReturn>(res);
            if (actionsRes.flag.Equals(1))
            {
                label_userpriv.Text = "享有权利：音频录制";
                // A reply with an empty data array leaves only the fixed first entry.
                for (int i = 0; i < actionsRes.data.Length; i++)
                {
                    label_userpriv.Text = label_userpriv.Text + "、" + actionsRes.data[i].market_name;
                  
                }
            }
        }

        /// <summary>
        /// Pins the close icon 2 pixels inside the panel's top-right corner. With the panel's right
        /// edge at 1051 and an icon 25 wide, Left becomes 1024.
        /// </summary>
        private void FormMarket_Load(object sender, EventArgs e)
        {
            pictureBox_close.Top = panel_market.Top + 2;
            pictureBox_close.Left = panel_market.Right - pictureBox_close.Width - 2;
        }

        /// <summary>
        /// Loads the package list by posting a Market with blank fields and a fixed status. Each
        /// returned item is copied into the slot at its position and drawn on the matching tile,
        /// and the tile's Tag is set to the package pkid. Only the first tile is drawn focused, and
        /// only its price goes into label_money, which matches the initial currMarketIndex of 1.
        /// </summary>
        private void initData()
        {
            Market makeMarket = new Market();
            makeMarket.pkid = "";
            makeMarket.status = "1518";
            makeMarket.market_name = "";
            makeMarket.db_type = "";

            string geturl = HttpConnect.url + "/member/manager/queryMarkets.json";
            Dictionary<string, string> sValue = new Dictionary<string, string>();

            string sp_string = JsonConvert.SerializeObject(makeMarket);
            sValue.Add("actions", sp_string);
            string res = HttpConnect.POST(geturl, sValue);
            TMarketReturn marketsRes = JsonConvert.DeserializeObject<TMarketReturn>(res);
            if (marketsRes.flag.Equals(1))
            {
                // Items past the sixth fall through the switch and are ignored. With fewer than
                // six items, the later tiles are never drawn and their slots keep their default
                // values.
                for (int i = 0; i < marketsRes.data.Length; i++)
                {
                    switch (i)
                    {
                        case 0:
                            market1.market_name = marketsRes.data[i].market_name;
                            market1.moneys = marketsRes.data[i].moneys;
                            market1.times = marketsRes.data[i].times;
                            market1.dt_length = marketsRes.data[i].dt_length;
                            market1.pkid = marketsRes.data[i].pkid;
                            market1.db_type = marketsRes.data[i].db_type;
                            market1.db_type_name = marketsRes.data[i].db_type_name;
                            market1.pic_no = marketsRes.data[i].pic_no;
                            market1.notes = marketsRes.data[i].notes;
                            
                            pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_focus, true);
                            pictureBoxEx_1.Tag = market1.pkid;

                            label_money.Text = Convert.ToString(market1.moneys);
                            break;
                        case 1:
                            market2.market_name = marketsRes.data[i].market_name;
                            market2.moneys = marketsRes.data[i].moneys;
                            market2.times = marketsRes.data[i].times;
                            market2.dt_length = marketsRes.data[i].dt_length;
                            market2.pkid = marketsRes.data[i].pkid;
                            market2.db_type = marketsRes.data[i].db_type;
                            market2.db_type_name = marketsRes.data[i].db_type_name;
                            market2.pic_no = marketsRes.data[i].pic_no;
                            market2.notes = marketsRes.data[i].notes;
                            pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);

                            pictureBoxEx_2.Tag = market2.pkid;

                            
                            break;
                        case 2:
                            market3.market_name = marketsRes.data[i].market_name;
                            market3.moneys = marketsRes.data[i].moneys;
                            market3.times = marketsRes.data[i].times;
                            market3.dt_length = marketsRes.data[i].dt_length;
                            market3.pkid = marketsRes.data[i].pkid;
                            market3.db_type = marketsRes.data[i].db_type;
                            market3.db_type_name = marketsRes.data[i].db_type_name;
                            market3.pic_no = marketsRes.data[i].pic_no;
                            market3.notes = marketsRes.data[i].notes;
                            pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);

                            pictureBoxEx_3.Tag = market3.pkid;

                            
                            break;
                        case 3:
                            market4.market_name = marketsRes.data[i].market_name;
                            market4.moneys = marketsRes.data[i].moneys;
                            market4.times = marketsRes.data[i].times;
                            market4.dt_length = marketsRes.data[i].dt_length;
                            market4.pkid = marketsRes.data[i].pkid;
                            market4.db_type = marketsRes.data[i].db_type;
                            market4.db_type_name = marketsRes.data[i].db_type_name;
                            market4.pic_no = marketsRes.data[i].pic_no;
                            market4.notes = marketsRes.data[i].notes;
                            pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);

                            pictureBoxEx_4.Tag = market4.pkid;

                            
                            break;
                        case 4:
                            market5.market_name = marketsRes.data[i].market_name;
                            market5.moneys = marketsRes.data[i].moneys;
                            market5.times = marketsRes.data[i].times;
                            market5.dt_length = marketsRes.data[i].dt_length;
                            market5.pkid = marketsRes.data[i].pkid;
                            market5.db_type = marketsRes.data[i].db_type;
                            market5.db_type_name = marketsRes.data[i].db_type_name;
                            market5.pic_no = marketsRes.data[i].pic_no;
                            market5.notes = marketsRes.data[i].notes;
                            pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);

                            pictureBoxEx_5.Tag = market5.pkid;

                          
                            break;
                        case 5:
                            market6.market_name = marketsRes.data[i].market_name;
                            market6.moneys = marketsRes.data[i].moneys;
                            market6.times = marketsRes.data[i].times;
                            market6.dt_length = marketsRes.data[i].dt_length;
                            market6.pkid = marketsRes.data[i].pkid;
                            market6.db_type = marketsRes.data[i].db_type;
                            market6.db_type_name = marketsRes.data[i].db_type_name;
                            market6.pic_no = marketsRes.data[i].pic_no;
                            market6.notes = marketsRes.data[i].notes;
                            pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);

                            pictureBoxEx_6.Tag = market6.pkid;

                           
                            break;
                    }
                }

               
            }
        }

        /// <summary>
        /// Shown fires after the form is first displayed, so the window is already on screen while
        /// initData's request runs. The account name is shown before the packages load.
        /// </summary>
        private void FormMarket_Shown(object sender, EventArgs e)
        {
            Label_user.Text = PublicValue.member.acct;

            initData();
        }

        /// <summary>
        /// Returns from the QR view to the package view. It is also called with null arguments by
        /// the countdown reaching zero and by a poll that timed out. The poll is cancelled first,
        /// so a poll that ends afterwards takes the cancelled path and does not call back in here.
        /// </summary>
        private void pictureBox_goback_Click(object sender, EventArgs e)
        {
            if(queryCancel != null)
                queryCancel.Cancel();

            panel_qrcode.Visible = false;
            if(timer_round.Enabled)
                timer_round.Stop();

            // Redraws all six tiles so that only the current selection shows round_focus,
            // restoring the look that the QR panel covered.
            switch (currMarketIndex)
            {
                case 1:
                    pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_focus, true);
                    pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                    break;
                case 2:
                    pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_focus, true);
                    pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                    break;
                case 3:
                    pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_focus, true);
                    pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                    break;
                case 4:
                    pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_focus, true);
                    pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                    break;
                case 5:
                    pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_focus, true);
                    pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                    break;
                case 6:
                    pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                    pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_focus, true);
                    break;
            }
        }

        /// <summary>
        /// Stops the countdown and cancels the poll when the form closes. A poll that has already
        /// seen the payment still posts its record; the IsDisposed check in LoopQuery then skips
        /// the UI updates.
        /// </summary>
        private void FormMarket_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(timer_round.Enabled)
                timer_round.Stop();
            if(queryCancel != null)
                queryCancel.Cancel();
        }

        /// <summary>
        /// Runs once per second (Interval 1000). It parses the label, subtracts one and writes the
        /// result back, so 90 reaches 0 after 90 ticks. At 0 it stops itself and goes back to the
        /// package view.
        /// </summary>
        private void timer_round_Tick(object sender, EventArgs e)
        {
            int rock = int.Parse(label_Times.Text) - 1;

            label_Times.Text = Convert.ToString(rock);

            if (rock == 0)
            {
                timer_round.Stop();
                pictureBox_goback_Click(null, null);
            }

        }

        /// <summary>
        /// Swaps the pay button's background for its focus image on hover; MouseLeave restores the
        /// normal image.
        /// </summary>
        private void button_pay_MouseEnter(object sender, EventArgs e)
        {
            button_pay.BackgroundImage = BRANELOR.Properties.Resources.button_focus;
        }

        private void button_pay_MouseLeave(object sender, EventArgs e)
        {
            button_pay.BackgroundImage = BRANELOR.Properties.Resources.button_normal;
        }

        /// <summary>
        /// Opens the password dialog modally and disposes of it once the dialog returns.
        /// </summary>
        private void linkLabel_pass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PassWord pf = new PassWord();
            pf.ShowDialog();
            pf.Dispose();
        }

        /// <summary>
        /// Selects the fourth package; same steps as the first tile's handler, with index 4.
        /// </summary>
        private void pictureBoxEx_4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currMarketIndex = 4;
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_focus, true);
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                label_money.Text = Convert.ToString(market4.moneys);
            }
        }

        /// <summary>
        /// Selects the fifth package with index 5; only tile five is drawn focused.
        /// </summary>
        private void pictureBoxEx_5_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currMarketIndex = 5;
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_focus, true);
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
                label_money.Text = Convert.ToString(market5.moneys);
            }
        }

        /// <summary>
        /// Selects the sixth package with index 6 and shows market6's price.
        /// </summary>
        private void pictureBoxEx_6_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                currMarketIndex = 6;
                pictureBoxEx_1.DrawTextEx(market1, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_2.DrawTextEx(market2, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_3.DrawTextEx(market3, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_focus, true);
                label_money.Text = Convert.ToString(market6.moneys);
            }
        }

        /// <summary>
        /// Same hover rule for tiles four to six: an unselected tile is redrawn with round on enter
        /// and with round_move on leave.
        /// </summary>
        private void pictureBoxEx_4_MouseEnter(object sender, EventArgs e)
        {
            if (currMarketIndex != 4)
            {
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round, false);
            }
        }

        private void pictureBoxEx_5_MouseEnter(object sender, EventArgs e)
        {
            if (currMarketIndex != 5)
            {
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round, false);
            }
        }

        private void pictureBoxEx_6_MouseEnter(object sender, EventArgs e)
        {
            if (currMarketIndex != 6)
            {
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round, false);
            }
        }

        private void pictureBoxEx_4_MouseLeave(object sender, EventArgs e)
        {
            if (currMarketIndex != 4)
            {
                pictureBoxEx_4.DrawTextEx(market4, BRANELOR.Properties.Resources.round_move, false);
            }
        }

        private void pictureBoxEx_5_MouseLeave(object sender, EventArgs e)
        {
            if (currMarketIndex != 5)
            {
                pictureBoxEx_5.DrawTextEx(market5, BRANELOR.Properties.Resources.round_move, false);
            }
        }

        private void pictureBoxEx_6_MouseLeave(object sender, EventArgs e)
        {
            if (currMarketIndex != 6)
            {
                pictureBoxEx_6.DrawTextEx(market6, BRANELOR.Properties.Resources.round_move, false);
            }
        }

        /// <summary>
        /// Shows a fixed contact message in a message box and does nothing else.
        /// </summary>
        private void linkLabel_callback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("请联系QQ：10000000", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }



    }
}
