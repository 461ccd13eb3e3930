using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRANELOR;
using Xunit;

namespace Tests
{
    public class CutBodyTests
    {
        [Fact]
        public void ScreenOcr_RecognisesTheCutTextAndSearchesItsDocuments()
        {
            Ui.Run(() =>
            {
                FormAssistant main = Ui.Main(2);
                using (Form text = Ui.TextWindow("安全生产工作"))
                {
                    Ui.Get<Button>(main, "button_cut").PerformClick();
                    CutBody cut = Ui.Open<CutBody>();
                    Rectangle r = text.Bounds;
                    r.Inflate(-4, -4);
                    Ui.Drag(cut, "CutBody_", r);

                    string recognised = Ui.Get<RichTextBox>(cut, "richTextBox_cut").Text;
                    Assert.Contains("安全生产工作", recognised);
                    Assert.Equal(recognised, Clipboard.GetText());
                    Panel panel = Ui.Get<Panel>(cut, "panel_information");
                    Assert.True(panel.Visible);
                    Assert.True(cut.ClientRectangle.Contains(panel.Bounds));

                    RichTextBox result = Ui.Get<RichTextBox>(cut, "richTextBox_result");
                    Assert.Contains("国发〔2020〕1号", result.Text);
                    Assert.Contains("题库〔2021〕1号", result.Text);

                    Ui.Call(cut, "M_Rule_Click", null, EventArgs.Empty);
                    Assert.Contains("国发〔2020〕1号", result.Text);
                    Assert.DoesNotContain("题库", result.Text);

                    // Mono raises no Click for the box, only DropDown
                    ToolStripComboBox db = Ui.Get<ToolStripComboBox>(cut, "M_Db");
                    Ui.Call(db, "OnDropDown", EventArgs.Empty);
                    db.SelectedIndex = 1;
                    Assert.Contains("题库〔2021〕1号", result.Text);
                    Assert.DoesNotContain("国发", result.Text);

                    Ui.Call(cut, "M_All_Click", null, EventArgs.Empty);
                    string link = Regex.Match(result.Text, @"http://\S+").Value;
                    Ui.Call(cut, "richTextBox_result_LinkClicked", null, new LinkClickedEventArgs(link));
                    Assert.True(Ui.Get<Panel>(cut, "panel_doc").Visible);
                    Assert.Contains("国务院关于进一步加强安全生产工作的通知", Ui.Get<RichTextBox>(cut, "richTextBox_doc").Text);

                    Button quit = Ui.Get<Button>(cut, "button_quit");
                    quit.PerformClick();
                    Assert.False(Ui.Get<Panel>(cut, "panel_doc").Visible);
                    Assert.False(cut.IsDisposed);
                    quit.PerformClick();
                    Assert.True(Ui.WaitFor(() => cut.IsDisposed && main.Visible));
                }
            });
        }

        [Fact]
        public void ScreenOcr_RectangleMovesResizesErasesAndCopiesItsImage()
        {
            Ui.Run(() =>
            {
                Ui.BehindTrialCheck(1);
                Bitmap screen = new Bitmap(800, 600);
                using (Graphics g = Graphics.FromImage(screen))
                    g.Clear(Color.White);
                using (CutBody cut = new CutBody(800, 600))
                {
                    cut.BackgroundImage = screen;
                    cut.Size = screen.Size;
                    cut.Show();
                    Assert.Equal("您可享受0次免费使用，充值后乐享无限使用", Ui.Get<Label>(cut, "label_msg").Text);

                    Ui.Drag(cut, "CutBody_", new Rectangle(100, 100, 200, 100));
                    object rect = Ui.Get<object>(cut, "myRectangle");
                    Assert.Equal(new Rectangle(100, 100, 200, 100), Ui.Get<Rectangle>(rect, "Rect"));

                    Ui.Call(cut, "CutBody_MouseMove", null, Ui.Mouse(MouseButtons.None, 200, 150));
                    Ui.Call(cut, "CutBody_MouseDown", null, Ui.Mouse(MouseButtons.Left, 200, 150));
                    Ui.Call(cut, "CutBody_MouseMove", null, Ui.Mouse(MouseButtons.Left, 230, 170));
                    Assert.Equal(new Rectangle(130, 120, 200, 100), Ui.Get<Rectangle>(rect, "Rect"));
                    Ui.Call(cut, "CutBody_MouseUp", null, Ui.Mouse(MouseButtons.Left, 230, 170));

                    Ui.Call(cut, "CutBody_MouseMove", null, Ui.Mouse(MouseButtons.None, 330, 170));
                    Assert.Equal(Cursors.SizeWE, cut.Cursor);
                    Ui.Call(cut, "CutBody_MouseDown", null, Ui.Mouse(MouseButtons.Left, 330, 170));
                    Ui.Call(cut, "CutBody_MouseMove", null, Ui.Mouse(MouseButtons.Left, 400, 170));
                    Assert.Equal(new Rectangle(130, 120, 270, 100), Ui.Get<Rectangle>(rect, "Rect"));
                    Ui.Call(cut, "CutBody_MouseUp", null, Ui.Mouse(MouseButtons.Left, 400, 170));

                    // the right button acts on its release
                    Ui.Call(cut, "CutBody_MouseDown", null, Ui.Mouse(MouseButtons.Right, 10, 10));
                    Assert.NotEqual(Rectangle.Empty, Ui.Get<Rectangle>(rect, "Rect"));
                    Ui.Call(cut, "CutBody_MouseUp", null, Ui.Mouse(MouseButtons.Right, 10, 10));
                    Assert.Equal(Rectangle.Empty, Ui.Get<Rectangle>(rect, "Rect"));
                    Assert.True(cut.Visible);
                    Ui.Call(cut, "CutBody_MouseDown", null, Ui.Mouse(MouseButtons.Right, 10, 10));
                    Assert.True(cut.Visible);
                    Ui.Call(cut, "CutBody_MouseUp", null, Ui.Mouse(MouseButtons.Right, 10, 10));
                    Assert.False(cut.Visible);
                }

                using (CutBody cut = new CutBody(800, 600))
                {
                    cut.BackgroundImage = screen;
                    cut.Size = screen.Size;
                    cut.Show();
                    Ui.Drag(cut, "CutBody_", new Rectangle(50, 60, 120, 40));
                    Clipboard.Clear();
                    Ui.Call(cut, "CutBody_DoubleClick", null, Ui.Mouse(MouseButtons.Left, 100, 80, 2));
                    // the double-click's second release still reaches the closed form
                    Ui.Call(cut, "CutBody_MouseUp", null, Ui.Mouse(MouseButtons.Left, 100, 80));
                    Assert.True(Clipboard.ContainsImage());
                    Assert.False(cut.Visible);
                }
            });
        }
    }
}
