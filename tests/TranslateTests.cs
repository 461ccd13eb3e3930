using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRANELOR;
using Xunit;

namespace Tests
{
    public class TranslateTests
    {
        [Fact]
        public void ScreenTranslation_TranslatesTheCutTextAndAgainInThePickedLanguage()
        {
            Ui.Run(() =>
            {
                FormAssistant main = Ui.Main(1);
                using (Dialogs d = new Dialogs())
                using (Form text = Ui.TextWindow("Hello World"))
                {
                    Ui.Get<Button>(main, "button_translate").PerformClick();
                    Translate translate = Ui.Open<Translate>();
                    Assert.Equal(Point.Empty, translate.Location);
                    Rectangle r = text.Bounds;
                    r.Inflate(-4, -4);
                    Ui.Drag(translate, "Translate_", r);

                    string recognised = Ui.Get<RichTextBox>(translate, "richTextBox_cut").Text;
                    Assert.Contains("Hello World", recognised);
                    RichTextBox result = Ui.Get<RichTextBox>(translate, "richTextBox_result");
                    Assert.Equal("[zh] " + recognised, result.Text);
                    Assert.Equal(result.Text, Clipboard.GetText());
                    Assert.Equal("英语", Ui.Get<LinkLabel>(translate, "linkLabel_src").Text);
                    Assert.Equal("简体中文", Ui.Get<LinkLabel>(translate, "linkLabel_dest").Text);

                    Ui.Call(translate, "linkLabel_dest_LinkClicked", null, null);
                    Panel languages = Ui.Get<Panel>(translate, "panel_language");
                    Assert.True(languages.Visible);
                    LinkLabel japanese = languages.Controls.OfType<LinkLabel>().Single(l => "jp".Equals(l.Tag));
                    Ui.Call(translate, "SetLinkLabelClicked", japanese, null);
                    Assert.False(languages.Visible);
                    Assert.Equal("[jp] " + recognised, result.Text);
                    Assert.Equal("日语", Ui.Get<LinkLabel>(translate, "linkLabel_dest").Text);

                    Ui.Set(typeof(Baidu_Trans_C_Sharp), "secretKey", "not-the-secret");
                    Ui.Get<RichTextBox>(translate, "richTextBox_cut").Text = "Hello again";
                    Assert.Contains("54001", d.Last);
                    Assert.True(Ui.WaitFor(() => translate.IsDisposed && main.Visible));
                    Assert.Empty(d.Messages.Skip(1));
                }
                Baidu_Trans_C_Sharp.init();
            });
        }
    }
}
