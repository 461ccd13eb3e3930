using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BRANELOR;
using SolsaRex.查询;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MachineLogin_ShowsTheTrialAndRefusesLogin()
        {
            Ui.Run(() =>
            {
                Stand.Server.ToString();
                using (Dialogs d = new Dialogs())
                using (mchLogin login = new mchLogin())
                {
                    login.Show();
                    Assert.Equal("demo@mail.example", Ui.Get<TextBox>(login, "textBox_acct").Text);
                    Assert.Equal("可试用次数：0次", Ui.Get<Label>(login, "label_times").Text);
                    Assert.True(Ui.Get<LinkLabel>(login, "linkLabel_pay").Visible);
                    Assert.Equal("1535", PublicValue.member.status);

                    Ui.Get<Button>(login, "button_login").PerformClick();
                    Assert.True(Ui.WaitFor(() => d.Messages.Count == 1));
                    Assert.Contains("试用次数已用完", d.Last);
                    Assert.NotEqual(DialogResult.OK, login.DialogResult);

                    Ui.Get<Button>(login, "button_test").PerformClick();
                    Assert.Equal(DialogResult.Cancel, login.DialogResult);
                }
            });
        }

        [Fact]
        public void UpdateCheck_ListsTheCatalogueOnlyWhenItIsNewer()
        {
            Stand.Server.ToString();
            string dir = TempDir();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoUpdater.xml"), Path.Combine(dir, "AutoUpdater.xml"));
            Assert.Empty(PublicValue.GetUpdateList(dir));

            WriteUpdater(dir, "2026-01-01 00:00:00", "NO");
            Assert.Equal(new[] { "云思助手.exe" }, PublicValue.GetUpdateList(dir));
            Assert.Equal("2026-08-01 09:00:00", Attribute(dir, "UpdateLoadTime", "Date"));
            Assert.Equal("2026-01-01 00:00:00", Attribute(dir, "UpdateTime", "Date"));
        }

        [Fact]
        public void UpdateCheck_AppliesAnUpdatedUpdaterOnce()
        {
            Stand.Server.ToString();
            string dir = TempDir();
            WriteUpdater(dir, "2026-08-01 09:00:00", "YES");
            File.WriteAllText(Path.Combine(dir, "softupdate.exe"), "old");
            File.WriteAllText(Path.Combine(dir, "softupdate.exe_u"), "new");

            PublicValue.GetUpdateList(dir);

            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "softupdate.exe")));
            Assert.False(File.Exists(Path.Combine(dir, "softupdate.exe_u")));
            Assert.Equal("NO", Attribute(dir, "UpdateSoft", "Question"));
        }

        [Fact]
        public void MainWindow_OpensEachPartAndSetsTheProvince()
        {
            Ui.Run(() =>
            {
                FormAssistant main = Ui.Main(1);
                Assert.NotNull(Ui.Get<object>(main, "udpServices"));
                using (Dialogs d = new Dialogs()
                    .On<MusicSnap>(f => f.Close())
                    .On<Login>(f => f.Close())
                    .On<Form>(host =>
                    {
                        LinkLabel jiangsu = host.Controls.OfType<Province>().Single().Controls.OfType<LinkLabel>().Single(l => l.Text == "江苏");
                        Ui.Call(jiangsu, "OnClick", EventArgs.Empty);
                    }))
                {
                    Ui.Get<Button>(main, "button_music").PerformClick();
                    Ui.Get<Button>(main, "button_login").PerformClick();
                    Ui.Get<Button>(main, "button_province").PerformClick();
                    Assert.Equal("江苏", PublicValue.gProvince);

                    Ui.Get<Button>(main, "button_cut").PerformClick();
                    Ui.Open<CutBody>().Close();
                    Assert.True(Ui.WaitFor(() => main.Visible));

                    Ui.Get<Button>(main, "button_translate").PerformClick();
                    Ui.Open<Translate>().Close();
                    Assert.True(Ui.WaitFor(() => main.Visible));
                    Assert.Empty(d.Messages);
                }
            });
        }

        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "branelor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void WriteUpdater(string dir, string updateTime, string updateSoft)
        {
            File.WriteAllText(Path.Combine(dir, "AutoUpdater.xml"),
                "<AutoUpdater><UpdateInfo><UpdateTime Date=\"" + updateTime + "\" /><UpdateLoadTime Date=\"" + updateTime
                + "\" /><UpdateSoft Question=\"" + updateSoft + "\" /></UpdateInfo></AutoUpdater>");
        }

        internal static string Attribute(string dir, string element, string attribute)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "AutoUpdater.xml"));
            return ((XmlElement)doc.SelectSingleNode("AutoUpdater/UpdateInfo/" + element)).GetAttribute(attribute);
        }
    }
}
