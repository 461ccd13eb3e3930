using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRANELOR.Properties;
using Newtonsoft.Json;
using BRANELOR.Entitys;

namespace BRANELOR
{
    public partial class Translate : Form
    {
        private Graphics MainPainter;
        private bool isDowned;
        private bool RectReady;
        private Image baseImage;
        private Point moveModeDownPoint;
        private MyRectangle myRectangle;

        private bool moveMode;
        private bool changeSizeMode;

        int pn_site = 0;
        Point panelPoint;

        
        public Translate()
        {
            if (Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            myRectangle = new MyRectangle();
            moveModeDownPoint = new Point();
            this.Cursor = myRectangle.MyCursor;
            pn_site = 0;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            ctrl = panel_information;
            Containe = this;
            ctrl.MouseDown += Translate_MouseDown;
            ctrl.MouseMove += Translate_MouseMove;
            ctrl.MouseUp += Translate_MouseUp;

            foreach(Control ct in panel_language.Controls)
            {
                if (ct is LinkLabel)
                {
                    ((LinkLabel)ct).LinkClicked += SetLinkLabelClicked;
                }
            }
        }
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        private static extern bool SetProcessDPIAware();

        private void Translate_Load(object sender, EventArgs e)
        {
            MainPainter = CreateGraphics();
            isDowned = false;
            baseImage = BackgroundImage;
            panel_information.Visible = false;
            RectReady = false;
            changeSizeMode = false;
            moveMode = false;
            linkLabel_src.Text = "";
            linkLabel_dest.Text = "";
        }

        private void Translate_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isDowned = true;
                    if (!RectReady)
                    {
                        myRectangle.DownPointX = e.X;
                        myRectangle.DownPointY = e.Y;
                        myRectangle.X = e.X;
                        myRectangle.Y = e.Y;
                    }
                    if (RectReady)
                    {
                        moveModeDownPoint = new Point(e.X, e.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                Close();
            }
        }

        private void Translate_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!RectReady)
                {
                    if (isDowned)
                    {
                        myRectangle.Draw(e, BackColor);
                    }
                    return;
                }
                myRectangle.CheckMouseLocation(e);
                Cursor = myRectangle.MyCursor;
                changeSizeMode = myRectangle.ChangeSizeMode;
                moveMode = myRectangle.MoveMode &&myRectangle.Contains(moveModeDownPoint.X, moveModeDownPoint.Y);
                if (changeSizeMode)
                {
                    moveMode = false;
                    myRectangle.Draw(BackColor);
                    myRectangle.ChangeSize(e);
                    myRectangle.Draw(BackColor);
                }
                if (moveMode)
                {
                    changeSizeMode = false;
                    myRectangle.Draw(BackColor);
                    myRectangle.X = myRectangle.X + e.X - moveModeDownPoint.X;
                    myRectangle.Y = myRectangle.Y + e.Y - moveModeDownPoint.Y;
                    moveModeDownPoint.X = e.X;
                    moveModeDownPoint.Y = e.Y;
                    myRectangle.Draw(BackColor);
                }
            }
            catch (Exception ex)
            {
                Close();
            }
            
        }

        private void Translate_MouseUp(object sender, MouseEventArgs e)
        {
            // 双击关闭窗体后 Mono 仍会送来第二次松开鼠标，此时不再识别，以免覆盖剪贴板中的图片
            if (IsDisposed) return;
            try
            {
                if(e.Button == MouseButtons.Left)
                {
                    isDowned = false;
                    RectReady = true;
                    panel_information.Visible = true;

                    if (pn_site == 0)
                    {
                        Point location = e.Location;
                        if (e.Location.X + panel_information.Width > Width)
                            location.X = Width - panel_information.Width;
                        if (e.Location.Y + panel_information.Height > Height)
                            location.Y = Height - panel_information.Height;
                        panel_information.Location = location;
                        pn_site = 4;
                    }
                    //对选择区域部分进行截屏
                    Image image = new Bitmap(myRectangle.Width, myRectangle.Height);
                    Graphics g = Graphics.FromImage(image);
                    g.DrawImage(baseImage, 0, 0, myRectangle.Rect, GraphicsUnit.Pixel);
                    
                    //调用百度的OCR组件，将截图转化成文字
                    richTextBox_cut.Text = Baidud.exece(image);

                    //设置选择区域线条的颜色为背景色，即不可见，从而只显示翻译信息
                    myRectangle.Draw(BackColor);
                }
                if (e.Button == MouseButtons.Right)
                {
                    if (!RectReady)
                    {
                        Close();
                        return;
                    }
                    MainPainter.DrawImage(baseImage, 0, 0, Width, Height);
                    myRectangle.Initialize(0, 0, 0, 0);
                    myRectangle.setAllModeFalse();

                    Cursor = myRectangle.MyCursor;
                    RectReady = false;
                }
            }
            catch (Exception ex)
            {
                Close();
            }
        }

        private void Translate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && myRectangle.Contains(e.X, e.Y))//在选中的矩形区域双击
                {
                    panel_information.Visible = false;
                    MainPainter.DrawImage(baseImage, 0, 0, Width, Height);
                    //对选框的内容进行截图，存储到剪贴板
                    Image image = new Bitmap(myRectangle.Width, myRectangle.Height);
                    Graphics imageGraphics = Graphics.FromImage(image);
                    imageGraphics.CopyFromScreen(myRectangle.X, myRectangle.Y, 0, 0, myRectangle.Size);
                    Clipboard.SetImage(image);
                    Close();
                }
                else if (e.Button == MouseButtons.Right)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                Close();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        private void button_quit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 控件面板的移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_move_MouseDown(object sender, MouseEventArgs e)
        {
            panelPoint = new Point();
            if (e.Button == MouseButtons.Left)
            {
                Cursor = Cursors.SizeAll;
                int x = -e.X - SystemInformation.FrameBorderSize.Width;
               
                int y = -e.Y - SystemInformation.FrameBorderSize.Height;
                panelPoint = new Point(x, y);
                pn_site = 1;
            }
        }

        private void pictureBox_move_MouseMove(object sender, MouseEventArgs e)
        {
            if (pn_site == 1 && e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(panelPoint.X, panelPoint.Y);
                panel_information.Location = mousePos;
            }
        }

        private void pictureBox_move_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (pn_site == 1)
                {
                    Cursor = Cursors.Cross;
                    pn_site = 4;
                    myRectangle.Draw(BackColor);
                }
            }
        }

        private void panel_information_MouseDown(object sender, MouseEventArgs e)
        {
            pn_site = 4;
        }

        private void panel_information_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Close();
        }

        private void panel_information_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void panel_information_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Cross;
        }

        //截取的内容发生改变就重新调用api翻译
        private void richTextBox_cut_TextChanged(object sender, EventArgs e)
        {
            if (richTextBox_cut.Text.Trim().Length <= 0)
                return;
            try
            {
                //请求转换
                BaiDuTranslate obj = JsonConvert.DeserializeObject<BaiDuTranslate>(Baidu_Trans_C_Sharp.GetTranslateMessage(richTextBox_cut.Text,Baidu_Trans_C_Sharp.srcCode,Baidu_Trans_C_Sharp.dstCode));
                if (obj.error_code == null)
                {
                    for (var i = 0; i < obj.trans_result.Length; i++)
                        richTextBox_result.Text = obj.trans_result[i].dst;
                    //翻译完成后，复制到剪贴板以供使用
                    Clipboard.SetDataObject(richTextBox_result.Text);
                    linkLabel_src.Tag = obj.from;
                    linkLabel_dest.Tag = obj.to;
                    linkLabel_src.Text = Baidu_Trans_C_Sharp.GetName((string)linkLabel_src.Tag);
                    linkLabel_dest.Text = Baidu_Trans_C_Sharp.GetName((string)linkLabel_dest.Tag);
                }
                else
                {
                    MessageBox.Show("在翻译过程中出现未知错误，错误号：" + obj.error_code, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("在翻译过程中出现未知错误，错误号：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void panel1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Close();
        }

        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Close();
        }

        //控制选择原语言面板的位置
        private void linkLabel_src_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panel_language.Visible = true;
            panel_language.Left = linkLabel_src.Right - panel_language.Width;
            nClickSrcOrDst = 0;
            SetLinkLabelCaption((string)linkLabel_src.Tag);
        }

        private void linkLabel_dest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            panel_language.Visible = true;
            panel_language.Left = linkLabel_dest.Right - panel_language.Width;
            nClickSrcOrDst = 1;
            SetLinkLabelCaption((string)linkLabel_dest.Tag);
        }

        private void button_panel_close_Click(object sender, EventArgs e)
        {
            panel_language.Visible = false;
        }

        /// <summary>
        /// 语言选项面板上的语言超链接点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (Control c in panel_language.Controls)
            {
                if (c is LinkLabel)
                {
                    c.BackColor = Color.Transparent;
                }
            }
            if (nClickSrcOrDst == 0)
            {
                ((LinkLabel)sender).BackColor = Color.Tomato;
                linkLabel_src.Tag = ((LinkLabel)sender).Tag;
                linkLabel_src.Text = ((LinkLabel)sender).Text;
                panel_language.Visible = false;
                Baidu_Trans_C_Sharp.srcCode = (string)linkLabel_src.Tag;
                richTextBox_cut_TextChanged(null, null);
            }
            else
            {
                ((LinkLabel)sender).BackColor = Color.Tomato;
                linkLabel_dest.Tag = ((LinkLabel)sender).Tag;
                linkLabel_dest.Text = ((LinkLabel)sender).Text;
                panel_language.Visible = false;
                Baidu_Trans_C_Sharp.dstCode = (string)linkLabel_dest.Tag;
                richTextBox_cut_TextChanged(null, null);
            }
        }

        /// <summary>
        /// 当前选择的语言的设置
        /// </summary>
        /// <param name="code"></param>
        private void SetLinkLabelCaption(string code)
        {
            foreach (Control c in panel_language.Controls)
            {
                if (c is LinkLabel)
                {
                    if (c.Tag.Equals(code))
                    {
                        c.BackColor = Color.Tomato;
                    }
                    else
                        c.BackColor = Color.Transparent;
                }
            }
        }

        bool IsMoving = false;

        Point pCtrlLastCoordinate = new Point(0, 0); //最后编辑时鼠标所在位置 
        Point pCursorOffset = new Point(0, 0);       //最后编辑时鼠标所在位置相对该对象所在位置的偏移量 
        Point pCursorLastCoordinate = new Point(0, 0); //编辑中鼠标所在位置 

        Control ctrl = null;
        ScrollableControl Containe = null;
        bool isMovingControl = false;

        int nClickSrcOrDst = 0; //点击的是src还是dst

    }
}
