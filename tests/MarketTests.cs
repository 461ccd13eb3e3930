using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aop.Api;
using Aop.Api.Request;
using Aop.Api.Response;
using BRANELOR;
using BRANELOR.pub;
using Xunit;

namespace Tests
{
    public class MarketTests
    {
        /// <summary>
        /// A payment service that has been paid: only the tests have one.
        /// </summary>
        private class PaidClient : IAopClient
        {
            public T Execute<T>(IAopRequest<T> request) where T : AopResponse
            {
                if (request is AlipayTradePrecreateRequest)
                    return (T)(AopResponse)new AlipayTradePrecreateResponse { QrCode = "paid-in-test" };
                return (T)(AopResponse)new AlipayTradeQueryResponse { TradeStatus = "TRADE_SUCCESS" };
            }
        }

        /// <summary>
        /// A payment service whose first query fails on the network and whose second is answered
        /// paid when the test lets it: only the tests have one.
        /// </summary>
        private class LateClient : IAopClient
        {
            public readonly ManualResetEvent Asked = new ManualResetEvent(false);
            public readonly ManualResetEvent Paid = new ManualResetEvent(false);
            private int queries;

            public T Execute<T>(IAopRequest<T> request) where T : AopResponse
            {
                if (request is AlipayTradePrecreateRequest)
                    return (T)(AopResponse)new AlipayTradePrecreateResponse { QrCode = "paid-late-in-test" };
                if (++queries == 1)
                    throw new System.Net.WebException("The connection was reset");
                Asked.Set();
                Paid.WaitOne();
                return (T)(AopResponse)new AlipayTradeQueryResponse { TradeStatus = "TRADE_SUCCESS" };
            }
        }

        [Fact]
        public void Renewal_PaidOrderRaisesTheUsesAndRefreshesTheMachineLogin()
        {
            Ui.Run(() =>
            {
                Stand.Server.ToString();
                int maxAfterPayment = -1;
                string tag = null;
                using (Dialogs d = new Dialogs().On<FormShowMessage>(f => f.Close()))
                using (mchLogin login = new mchLogin())
                {
                    d.On<FormMarket>(market =>
                    {
                        Assert.True(Ui.WaitFor(() => Ui.Get<Label>(market, "label_money").Text == "30"));
                        Assert.Equal("demo@mail.example", Ui.Get<Label>(market, "Label_user").Text);
                        Assert.NotNull(Ui.Get<PictureBoxEx>(market, "pictureBoxEx_6").Image);
                        Ui.Call(market, "pictureBoxEx_middle_MouseDown", null, Ui.Mouse(MouseButtons.Left, 5, 5));
                        Assert.Equal("80", Ui.Get<Label>(market, "label_money").Text);

                        Ui.Set(market, "client", new PaidClient());
                        int before = PublicValue.gMaketPack.maxNum;
                        Ui.Get<Button>(market, "button_pay").PerformClick();
                        Assert.True(Ui.Get<Panel>(market, "panel_qrcode").Visible);
                        Assert.True(Ui.WaitFor(() => "SUCC".Equals(market.Tag)));
                        tag = (string)market.Tag;
                        maxAfterPayment = PublicValue.gMaketPack.maxNum - before;
                    });
                    login.Show();
                    int inits = Stand.Server.LogSnapshot().Count(l => l.Contains("addMachineInit"));

                    Ui.Call(login, "linkLabel_pay_LinkClicked", null, null);

                    Assert.Equal("SUCC", tag);
                    Assert.Equal(1000, maxAfterPayment);
                    Assert.Contains(Stand.Server.PaidOrdersSnapshot(), o => o["marketId"] == "2" && o["times"] == "1000");
                    Assert.Equal(inits + 1, Stand.Server.LogSnapshot().Count(l => l.Contains("addMachineInit")));
                    Assert.Equal("可试用次数：0次", Ui.Get<Label>(login, "label_times").Text);
                }
            });
        }

        [Fact]
        public void Renewal_NeedsAgreementAndAnUnpaidOrderReturnsToTheCards()
        {
            Ui.Run(() =>
            {
                Ui.BehindTrialCheck(1);
                using (Dialogs d = new Dialogs())
                using (FormMarket market = new FormMarket())
                {
                    market.Show();
                    Assert.True(Ui.WaitFor(() => Ui.Get<Label>(market, "label_money").Text == "30"));
                    Panel qrcode = Ui.Get<Panel>(market, "panel_qrcode");

                    Ui.Get<CheckBox>(market, "checkBox_aggree").Checked = false;
                    Ui.Get<Button>(market, "button_pay").PerformClick();
                    Assert.Contains("同意会员服务条款", d.Last);
                    Assert.False(qrcode.Visible);

                    Ui.Get<CheckBox>(market, "checkBox_aggree").Checked = true;
                    Ui.Get<Button>(market, "button_pay").PerformClick();
                    Assert.True(qrcode.Visible);
                    Assert.NotNull(Ui.Get<Panel>(market, "panel_pay").BackgroundImage);
                    Assert.Equal("90", Ui.Get<Label>(market, "label_Times").Text);

                    Ui.Get<Label>(market, "label_Times").Text = "1";
                    Ui.Call(market, "timer_round_Tick", null, EventArgs.Empty);
                    Assert.False(qrcode.Visible);
                    Assert.Null(market.Tag);
                }
            });
        }

        [Fact]
        public void Renewal_APaymentMadeAsTheUserGoesBackIsRecordedAndClosingStopsThePolling()
        {
            Ui.Run(() =>
            {
                Ui.BehindTrialCheck(1);
                using (Dialogs d = new Dialogs().On<FormShowMessage>(f => f.Close()))
                {
                    // a query that fails on the network is asked again, and the answer under way
                    // when the user goes back still records the payment
                    using (FormMarket market = new FormMarket())
                    {
                        market.Show();
                        Assert.True(Ui.WaitFor(() => Ui.Get<Label>(market, "label_money").Text == "30"));
                        LateClient client = new LateClient();
                        Ui.Set(market, "client", client);
                        int paid = Stand.Server.PaidOrdersSnapshot().Count;
                        Ui.Get<Button>(market, "button_pay").PerformClick();
                        Assert.True(Ui.WaitFor(() => client.Asked.WaitOne(0)));
                        Ui.Call(market, "pictureBox_goback_Click", null, EventArgs.Empty);
                        Assert.False(Ui.Get<Panel>(market, "panel_qrcode").Visible);
                        client.Paid.Set();
                        Assert.True(Ui.WaitFor(() => "SUCC".Equals(market.Tag)));
                        Assert.Equal(paid + 1, Stand.Server.PaidOrdersSnapshot().Count);
                    }

                    // closing the form ends an unpaid order's polling
                    FormMarket closed = new FormMarket();
                    closed.Show();
                    Assert.True(Ui.WaitFor(() => Ui.Get<Label>(closed, "label_money").Text == "30"));
                    Ui.Get<Button>(closed, "button_pay").PerformClick();
                    Thread polling = Ui.Get<Thread>(closed, "thread");
                    closed.Close();
                    Assert.True(Ui.WaitFor(() => !polling.IsAlive, 5000));
                }
            });
        }

        [Fact]
        public void ChangePassword_RefusesAWrongOldPasswordAndChangesARightOne()
        {
            Ui.Run(() =>
            {
                Ui.BehindTrialCheck(1);
                using (Dialogs d = new Dialogs())
                using (PassWord form = new PassWord())
                {
                    form.Show();
                    TextBox oldPass = Ui.Get<TextBox>(form, "textBox_old");
                    TextBox newPass = Ui.Get<TextBox>(form, "textBox_new");
                    Button ok = Ui.Get<Button>(form, "button_ok");

                    oldPass.Text = "123456";
                    Assert.Contains("原密码错误", d.Last);
                    Assert.False(newPass.Enabled);

                    oldPass.Text = "000000";
                    Assert.True(newPass.Enabled);
                    newPass.Text = "000000";
                    Assert.Contains("新旧密码不能相同", d.Last);
                    Assert.False(ok.Enabled);

                    newPass.Text = "654321";
                    Assert.True(ok.Enabled);
                    ok.PerformClick();
                    Assert.Contains("更改密码成功", d.Last);
                    Assert.True(form.IsDisposed || !form.Visible);
                }
                // the account's sign-in takes the new password only; then it is changed back
                using (Dialogs d = new Dialogs())
                using (Login login = new Login())
                {
                    login.Show();
                    Ui.Get<TextBox>(login, "textBox_acct").Text = "demo@mail.example";
                    Ui.Get<TextBox>(login, "textBox_pass").Text = "000000";
                    Ui.Get<Button>(login, "button_login").PerformClick();
                    Assert.Equal("邮箱或密码错误", d.Last);
                    Ui.Get<TextBox>(login, "textBox_pass").Text = "654321";
                    Ui.Get<Button>(login, "button_login").PerformClick();
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                    using (PassWord back = new PassWord())
                    {
                        back.Show();
                        Ui.Get<TextBox>(back, "textBox_old").Text = "654321";
                        Ui.Get<TextBox>(back, "textBox_new").Text = "000000";
                        Ui.Get<Button>(back, "button_ok").PerformClick();
                        Assert.Contains("更改密码成功", d.Last);
                    }
                }
            });
        }
    }
}
