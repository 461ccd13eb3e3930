/*
 * A full-screen, borderless, topmost form lets the user drag a rectangle over the frozen screen
 * image held in its background. When the mouse is released, the selected pixels are cropped and
 * passed to Baidud.exece, and the returned text is put in the clipboard. That text also drives a
 * server search whose results are listed with highlighted matches, and clicking a result link
 * loads the chosen document into an overlay panel. Selection state (isDowned, RectReady, moveMode,
 * changeSizeMode) is shared by the mouse handlers. Panel placement follows pn_site, and the search
 * filter follows mItemFocus and the M_Db index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using BRANELOR.Entitys;
using SolsaRex.Entitys;

namespace BRANELOR
{
    public class CutBody : Form
    {
        /// <summary>
        /// Obtained once in CutBody_Load and reused by the mouse handlers to repaint the whole
        /// frozen image when a selection is cancelled or copied.
        /// </summary>
        private System.Drawing.Graphics MainPainter;   //主绘图Graphics
        private Boolean isDowned;           //实时记录是否按下鼠标左键
        private bool RectReady;             //是否已经画好矩形
        /// <summary>
        /// The form's background image at load time; the crop in CutBody_MouseUp and the repaint in
        /// the right-click and double-click paths both read from it, so it must be set before the
        /// form loads.
        /// </summary>
        private Image baseImage;    //鼠标绘图前的基础图片
        /// <summary>
        /// Last mouse point while dragging an existing rectangle; each MouseMove adds the distance
        /// from this point to the rectangle and then moves the point to the cursor.
        /// </summary>
        private Point moveModeDownPoint;    //窗体移动起始点
        private MyRectangle myRectangle;    //矩形
        private bool moveMode;      //窗体移动模式
        private bool changeSizeMode;    //窗体伸缩模式
        private int _width;
        private int _height;

        /// <summary>
        /// The shown code sets 0 in the constructor, 1 while the header icon is held, and 4 once
        /// the panel has been placed or clicked, so only the first release after opening positions
        /// the panel.
        /// </summary>
        private int pn_site;//0-随鼠标位置 1-中间 2-左上 3-左下 4-随窗口
        private Point panelPoint;

        private System.Windows.Forms.Panel panel_information;
        private System.Windows.Forms.Label label_result;
        private System.Windows.Forms.RichTextBox richTextBox_result;
        private System.Windows.Forms.RichTextBox richTextBox_cut;
        private System.Windows.Forms.PictureBox pictureBox_result;
        private System.Windows.Forms.PictureBox pictureBox_set;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox_move;
        private System.Windows.Forms.Button button_quit;
        private System.Windows.Forms.Label label_cut;
        private System.Windows.Forms.Label label_msg;
        private System.Windows.Forms.Panel panel_doc;
        private System.Windows.Forms.RichTextBox richTextBox_doc;
        private System.Windows.Forms.ContextMenuStrip condMenu;
        private System.Windows.Forms.ToolStripMenuItem M_All;
        private System.Windows.Forms.ToolStripMenuItem M_Rule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox M_Db;

        #region 智能匹配效果优化
        /// <summary>
        /// 设置DPI感知
        /// </summary>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();
        #endregion

        #region 智能匹配工作模式集成变量
        /// <summary>
        /// 可拖动标记
        /// </summary>
        /// <remarks>当鼠标左键按下时为ture，鼠标左键弹起时为false</remarks>
        bool IsMoving = false;

        /// <summary>
        /// 被拖动控件最后所在点
        /// </summary>
        /// <remarks>即鼠标左键弹起之后被拖动控件的位置</remarks>
        Point pCtrlLastCoordinate = new Point(0, 0);

        /// <summary>
        /// 鼠标指针与被拖动控件之间的偏移量
        /// </summary>
        Point pCursorOffset = new Point(0, 0);

        /// <summary>
        /// 鼠标指针最后所在点
        /// </summary>
        /// <remarks>即鼠标左键弹起时的点</remarks>
        Point pCursorLastCoordinate = new Point(0, 0);

        /// <summary>
        /// 当前被拖动的控件
        /// </summary>
        Control ctrl = null;

        /// <summary>
        /// 可拖动区域
        /// </summary>
        ScrollableControl Containe = null;

        /// <summary>
        /// 判断鼠标是否在移动控件
        /// </summary>
        bool isMovingControl = false;

        /// <summary>
        /// 智能匹配界面字体格式记录
        /// </summary>
        private Dictionary<string, int> dcFontStyle = new Dictionary<string, int> { };

        /// <summary>
        /// Chooses the filter fields QueryNotifyContent sends; the menu click handlers set it, and
        /// it starts as the unfiltered search.
        /// </summary>
        private MenuItemFocus mItemFocus = MenuItemFocus.MenuAll;

        /// <summary>
        /// M_Db index seen on the previous SelectedIndexChanged, so choosing the same question type
        /// again does not repeat the query.
        /// </summary>
        private int nLastDbCondtionIndex = -1;

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Before building controls, the process is marked DPI-aware when running on Windows major
        /// version 6 or later, so the screen image and mouse coordinates share one pixel scale. The
        /// results panel's mouse events are then routed into the same rectangle handlers as the
        /// form itself, with coordinates relative to the panel.
        /// </summary>
        public CutBody(int w, int h)
        {
            if (Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            myRectangle = new MyRectangle();
            moveModeDownPoint = new Point();
            this.Cursor = myRectangle.MyCursor;
            _width = w;
            _height = h;
            pn_site = 0;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            richTextBox_cut.Multiline = true;
            ctrl = panel_information;
            Containe = this;
            ctrl.MouseDown += new MouseEventHandler(CutBody_MouseDown);
            ctrl.MouseMove += new MouseEventHandler(CutBody_MouseMove);
            ctrl.MouseUp += new MouseEventHandler(CutBody_MouseUp);
        }

        /// <summary>
        /// Selects the first item whose pkid equals value. If nothing matches, the current
        /// selection stays. Every item must be a Dict, or the cast throws.
        /// </summary>
        private void SetExamTypeCombbox(ComboBox cb, string value)
        {
            for (int i = 0; i < cb.Items.Count; i++)
            {
                if (((BRANELOR.Entitys.Dict)cb.Items[i]).pkid.Equals(value))
                {
                    cb.SelectedIndex = i;
                    break;
                }
            }
        }


        /// <summary>
        /// Runs once before the form is shown: it captures the painter and base image, hides the
        /// results panel until a selection exists, and resizes the panel for work pattern 1.
        /// </summary>
        private void CutBody_Load(object sender, EventArgs e)
        {
            MainPainter = this.CreateGraphics();
            isDowned = false;
            baseImage = this.BackgroundImage;
            panel_information.Visible = false;
            #region 智能匹配工作模式集成
            //设置是否显示充值信息
            //设置区域显示工具
            switch (PublicValue.workPattern)//工作模式，1-智能匹配，2-题库下载，3-法规下载，4-轻载下载
            {
                case 1:
                    // For work pattern 1, the designer size of 886×595 becomes 664×297 through
                    // integer division, and the cut text box then fills the whole panel.
                    panel_information.Height = panel_information.Height/2;//调整结果区域高度
                    panel_information.Width = (panel_information.Width * 3) / 4;
                    richTextBox_cut.Dock = DockStyle.Fill;
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
            }
                
            // Only this status string triggers the message; its text is built from valid_act,
            // while the label's visibility is left as the designer set it.
            if(PublicValue.member.status.Equals("1535"))
                label_msg.Text = "您可享受" + PublicValue.member.valid_act + "次免费使用，充值后乐享无限使用";
            #endregion

            RectReady = false;
            changeSizeMode = false;
            moveMode = false;
        }

        /// <summary>
        /// A left press either anchors a new rectangle or, once one exists, records where a move
        /// begins. Any exception closes the form.
        /// </summary>
        private void CutBody_MouseDown(object sender, MouseEventArgs e)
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
            catch (System.Exception)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Before a rectangle exists, it is drawn only while the left button is held. Afterward,
        /// the hover position picks the cursor and mode, and resizing takes priority over moving.
        /// Moving also needs the press point to lie inside the rectangle.
        /// </summary>
        private void CutBody_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!RectReady)
                {
                    if (isDowned)//按下左键的时候才绘图
                    {
                        myRectangle.Draw(e, this.BackColor);
                    }
                }
                else
                {
                    myRectangle.CheckMouseLocation(e);
                    this.Cursor = myRectangle.MyCursor;
                    changeSizeMode = myRectangle.ChangeSizeMode;//获得伸缩模式信息
                    moveMode = myRectangle.MoveMode && myRectangle.Contains(moveModeDownPoint.X, moveModeDownPoint.Y);//当在MoveMode下，且鼠标点在矩形内时，可移动窗体
                    if (changeSizeMode)
                    {
                        moveMode = false;//是否移动标志置false
                        myRectangle.Draw(this.BackColor);
                        myRectangle.ChangeSize(e);
                        myRectangle.Draw(this.BackColor);
                    }
                    if (moveMode)//在moveMode模式下执行
                    {
                        changeSizeMode = false;
                        myRectangle.Draw(this.BackColor);                       //先用背景颜色重绘原来的窗体
                        // Example: with X at 100, the press at 150 and the cursor now at 160, X
                        // becomes 110 and the press point becomes 160, so the next move adds only
                        // new motion.
                        myRectangle.X = myRectangle.X + e.X - moveModeDownPoint.X;
                        myRectangle.Y = myRectangle.Y + e.Y - moveModeDownPoint.Y;
                        moveModeDownPoint.X = e.X;                              //更新移动起始点
                        moveModeDownPoint.Y = e.Y;
                        myRectangle.Draw(this.BackColor);                       //画出新的矩形
                    }
                }
            }
            catch (System.Exception)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Releasing the left button fixes the rectangle, shows the results panel and starts
        /// recognition. Setting richTextBox_cut.Text fires its TextChanged handler, which may query
        /// the server before the clipboard is set. Releasing the right button closes the form when
        /// nothing is drawn; otherwise it erases the rectangle by repainting the frozen image and
        /// returns to drawing mode.
        /// </summary>
        private void CutBody_MouseUp(object sender, MouseEventArgs e)
        {
            // A double-click closes the form before the second button release arrives, and Mono
            // still delivers that release: it must not recognise again over the copied image.
            if (IsDisposed) return;
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isDowned = false;
                    RectReady = true;
                    
                    panel_information.Visible = true;

                    #region 智能匹配工作模式集成新增代码
                    Image image;
                    Graphics g;
                    // The panel is placed only on the first release. It sits at the release point,
                    // pulled back so it stays on the form. Example: with a 1920-wide form, a
                    // 664-wide panel and a release at X 1500, the panel is placed at X 1256.
                    if (pn_site == 0)
                    {
                        Point point = e.Location;
                        if (e.Location.X + panel_information.Width > this.Width) point.X = this.Width - panel_information.Width;
                        if (e.Location.Y + panel_information.Height > this.Height) point.Y = this.Height - panel_information.Height;
                        panel_information.Location = point;
                        pn_site = 4;
                    }

                    // The bitmap has the rectangle's size, and DrawImage copies the source
                    // rectangle of the frozen image into it at pixel scale, so the crop comes from
                    // the saved image rather than the live screen.
                    image = new Bitmap(myRectangle.Width, myRectangle.Height);
                    g = Graphics.FromImage(image);
                    g.DrawImage(baseImage, 0, 0, myRectangle.Rect, GraphicsUnit.Pixel);

                    richTextBox_cut.Text = Baidud.exece(image);
                    Clipboard.SetDataObject(richTextBox_cut.Text);
                    #endregion

                    myRectangle.Draw(this.BackColor);//显示边框

                }
                if (e.Button == MouseButtons.Right)
                {
                    if (!RectReady)//如果没有画出矩形,单击右键关闭窗口
                    {
                        this.Close();
                        return;
                    }
                    // Repainting the whole base image wipes the rectangle outline from the screen
                    // before the rectangle's state is reset.
                    MainPainter.DrawImage(baseImage, 0, 0, this.Width, this.Height);
                    myRectangle.Initialize(0, 0, 0, 0);
                    myRectangle.setAllModeFalse();
                    this.Cursor = myRectangle.MyCursor;
                    RectReady = false;
                }
            }
            catch (System.Exception)
            {
                this.Close();
            }
        }

        /// <summary>
        /// A left double-click inside the rectangle hides the panel and repaints the frozen image.
        /// The rectangle's screen area is then copied as a picture to the clipboard, and the form
        /// closes. A right double-click just closes.
        /// </summary>
        private void CutBody_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if ((e as MouseEventArgs).Button == MouseButtons.Left && myRectangle.Contains((e as MouseEventArgs).X, (e as MouseEventArgs).Y))
                {
                    panel_information.Visible = false;
                    MainPainter.DrawImage(baseImage, 0, 0, this.Width, this.Height);
                    Image image = new Bitmap(myRectangle.Width, myRectangle.Height);
                    Graphics g = Graphics.FromImage(image);
                    // The form covers the screen and shows the frozen image, so copying this
                    // screen area captures that image under the rectangle.
                    g.CopyFromScreen(myRectangle.X, myRectangle.Y, 0, 0, myRectangle.Size);
                    Clipboard.SetImage(image);
                    this.Close();
                }
                else if ((e as MouseEventArgs).Button == MouseButtons.Right)
                {
                    this.Close();
                }
            }
            catch (System.Exception)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 判断光标是否在工具栏指定区域
        /// </summary>
        /// <param name="pt">光标的位置</param>
        /// <returns>如果光标处于可拖动区域返回true，否则返回false</returns>
        bool IsInPanelMoving(Point pt)
        {
            // The bounds are inclusive, so the area is 31×31 pixels from the panel's top-left.
            // With the panel at (65, 12), points with X 65–95 and Y 12–42 return true.
            if (pt.X >= panel_information.Left && pt.X <= panel_information.Left + 30
                && pt.Y >= panel_information.Top && pt.Y <= panel_information.Top + 30)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds an extended window style bit to the base parameters each time the window handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ExStyle |= 0x02000000;
                return myCp;
            }
        }

        /// <summary>
        /// 设置鼠标Icon
        /// </summary>
        private void CutBody_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void button_quit_Click(object sender, EventArgs e)
        {
            #region 智能匹配工作模式集成新增代码
            // When a document is open, the first click only closes the document view and returns
            // to the result list; a second click closes the form.
            if (panel_doc.Visible)
            {
                panel_doc.Visible = false;
            }
            else
                this.Close();
            #endregion
        }

        #region 智能匹配工作模式集成新增代码
        /// <summary>
        /// 区域查询结果框设置鼠标光标
        /// </summary>
        private void button_quit_MouseEnter(object sender, EventArgs e)
        {
            // The default arrow is shown over the button; leaving it or the panel restores the
            // crosshair used for drawing.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 区域查询结果框设置鼠标光标
        /// </summary>
        private void button_quit_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// 区域查询结果框设置鼠标光标
        /// </summary>
        private void panel_information_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 区域查询结果框设置鼠标光标
        /// </summary>
        private void panel_information_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Cross;
        }


        /// <summary>
        /// 查询题库信息
        /// </summary>
        private void QueryNotifyContent(String txt)
        {
            // The request is sent as form fields: the normalised text, the work pattern number,
            // the province and any filter fields chosen below.
            String url = HttpConnect.url + "/member/manager/queryContent.json";
            Dictionary<String, String> data = new Dictionary<string, string>();
            String content = HttpConnect.ToNormalString(txt);
            data.Add("content", content);
            data.Add("workpattern", Convert.ToString(PublicValue.workPattern));

            data.Add("province", PublicValue.gProvince);

            // The unfiltered search adds nothing. The rule filter adds only doc_type. The
            // question-bank filter adds doc_type and a notes value chosen by M_Db index 0–3, and
            // any other index sends empty notes, the same as index 0.
            switch (mItemFocus)
            {
                case MenuItemFocus.MenuAll:
                    break;
                case MenuItemFocus.MenuRule:
                    data.Add("doc_type","文件");
                    break;
                case MenuItemFocus.MenuBb:
                    switch (M_Db.SelectedIndex)
                    {
                        case 0:
                            data.Add("doc_type", "试题");
                            data.Add("notes", "");
                            break;
                        case 1:
                            data.Add("doc_type", "试题");
                            data.Add("notes", "1528");
                            break;
                        case 2:
                            data.Add("doc_type", "试题");
                            data.Add("notes", "1529");
                            break;
                        case 3:
                            data.Add("doc_type", "试题");
                            data.Add("notes", "1530");
                            break;
                        default:
                            data.Add("doc_type", "试题");
                            data.Add("notes", "");
                            break;
                    }
                    break;
            }

            

            String result = HttpConnect.POST(url, data);
            TChapterContentReturn tChapterContentReturn = JsonConvert.DeserializeObject<TChapterContentReturn>(result);
            // A flag other than 1 leaves the previous results on screen untouched.
            if (tChapterContentReturn.flag.Equals(1))
            {
                richTextBox_result.Text = "";
                int nResetLen = 0;
                dcFontStyle.Clear();
                
                String txtSubCondition = txt;
                for (int i = 0; i < tChapterContentReturn.data.Length; i++)
                {
                    // Each result is followed by a bracketed link: a scheme prefix, then the
                    // Base64 of notify_pkid in the system default encoding, then a space, which ends
                    // the link, and abb_no.
                    // richTextBox_result_LinkClicked reverses this encoding when the link is
                    // clicked.
                    richTextBox_result.Text = richTextBox_result.Text + tChapterContentReturn.data[i].content + "\t\t【http://" + Convert.ToBase64String(Encoding.Default.GetBytes(tChapterContentReturn.data[i].notify_pkid))
                        + " " + tChapterContentReturn.data[i].abb_no + "】\r\n";
                    richTextBox_result.Text += "\r\n\n";
                    nResetLen = richTextBox_result.Text.Length;
                    // The term to highlight becomes the first result's txt field; with no results
                    // it stays the text that was searched.
                    if (i == 0)
                        txtSubCondition = tChapterContentReturn.data[i].txt;
                }

                //查询配置信息内容 
                int start = 0;
                // Highlighting runs after the whole text is built, because setting Text again
                // would drop the colouring. Find returns -1 when nothing is left, and start jumps
                // past each match, so matches never overlap.
                int end = richTextBox_result.Find(txtSubCondition, start , RichTextBoxFinds.None);
                while (end >= 0)
                {
                    richTextBox_result.SelectionStart = end;
                    richTextBox_result.SelectionLength = txtSubCondition.Length;
                    richTextBox_result.SelectionBackColor = Color.FromArgb(5, 255, 215, 106);
                    start = end + txtSubCondition.Length;
                    end = richTextBox_result.Find(txtSubCondition, start, RichTextBoxFinds.None);
                }
                
            }
        }
#endregion 

        /// <summary>
        /// 智能优文摘取内容改变后后，查询相应的题型
        /// </summary>
        private void richTextBox_cut_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text never queries, and only work patterns 2 and 4 search on each
            // change.
            if (richTextBox_cut.Text.Trim().Length > 0)
            {
                if (PublicValue.workPattern == 4 || PublicValue.workPattern == 2)
                {
                    QueryNotifyContent(richTextBox_cut.Text.Trim());
                    return;
                }
            }
        }

        /// <summary>
        /// The stored offset is the negative of the grab point plus the system frame border.
        /// Example: a grab at (10, 12) with a 4-pixel border gives (-14, -16), so later moves keep
        /// the panel 14 left of and 16 above the cursor.
        /// </summary>
        private void pictureBox_move_MouseDown(object sender, MouseEventArgs e)
        {
            panelPoint = new Point(0,0);
            if (e.Button == MouseButtons.Left)
            {
                this.Cursor = Cursors.SizeAll;
                int pointX = -e.X - SystemInformation.FrameBorderSize.Width;
                int pointY = -e.Y - SystemInformation.FrameBorderSize.Height;
                panelPoint = new Point(pointX, pointY);
                pn_site = 1;
            }
        }

        private void pictureBox_move_MouseUp(object sender, MouseEventArgs e)
        {
            // Returning pn_site to 4 ends the drag, so pictureBox_move_MouseMove stops moving the
            // panel.
            if (e.Button == MouseButtons.Left && pn_site == 1)
            {
                this.Cursor = Cursors.Cross;
                pn_site = 4;//删除此行将导致，在右下角时鼠标拖拽不成功
                myRectangle.Draw(this.BackColor);//调用此行将导致出现边框闪烁
            }
        }

        private void pictureBox_move_MouseMove(object sender, MouseEventArgs e)
        {
            if (pn_site == 1 && e.Button == MouseButtons.Left)
            {
                // Control.MousePosition gives screen coordinates, and the stored offset turns them
                // into the panel's new location.
                Point mousePoint = Control.MousePosition;
                mousePoint.Offset(panelPoint.X, panelPoint.Y);
                panel_information.Location = mousePoint;
            }
        }

        private void panel_information_MouseDown(object sender, MouseEventArgs e)
        {
            // Any click on the panel's own surface marks it as placed, so the next release of a
            // rectangle drag does not move it.
            pn_site = 4;
        }

        private void panel_information_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.Close();
        }

        private void CutBody_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Unless the question-bank filter is active, the combo shows its caption text again; the
        /// menu then opens at the settings icon's top-left corner.
        /// </summary>
        private void pictureBox_set_Click(object sender, EventArgs e)
        {
            Point pos = new Point(0, 0);
            
            if (mItemFocus != MenuItemFocus.MenuBb)
                M_Db.Text = "只看题库";
            condMenu.Show(pictureBox_set, pos);
        }

        private void richTextBox_result_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Substring(7) removes the seven-character scheme prefix of the link built in
            // QueryNotifyContent; the rest is Base64-decoded with the same default encoding.
            String txt = e.LinkText.Substring(7);
            QueryDocContent(Encoding.Default.GetString(Convert.FromBase64String(txt)));
        }

        /// <summary>
        /// 查询法规文件信息
        /// </summary>
        private void QueryDocContent(String docpkid)
        {
            // Two requests run in order. The first fetches the document record by pkid, and the
            // method stops silently if the call fails, returns nothing or returns a question
            // record. Only then are the document's content rows requested.
            String url = HttpConnect.url + "/member/manager/queryNotifyDoc.json";
            Dictionary<String, String> data = new Dictionary<string, string>();
            // The same object is used as the request body, with blank fields, and then holds the
            // name and number shown in the document header.
            NotifyDoc vo = new NotifyDoc();
            vo.pkid = docpkid;
            vo.doc_name = "";
            vo.depart = "";
            vo.doc_year = "";
            vo.ministries = "";
            string actions = JsonConvert.SerializeObject(vo);
            data.Add("actions", actions);

            String result = HttpConnect.POST(url, data);
            TNotifyDocReturn tNotifyDocReturn = JsonConvert.DeserializeObject<TNotifyDocReturn>(result);
            if (tNotifyDocReturn.flag.Equals(1))
            {
                if (tNotifyDocReturn.data.Length != 0)
                {
                    vo.doc_name = tNotifyDocReturn.data[0].doc_name;
                    vo.abb_no = tNotifyDocReturn.data[0].abb_no;
                    if (tNotifyDocReturn.data[0].doc_type.Equals("试题"))
                        return;
                }
                else
                    return;
            }
            else
                return;

            url = HttpConnect.url + "/member/manager/queryChapterContent.json";
            data = new Dictionary<string, string>();
            data.Add("notify_pkid", docpkid);
            result = HttpConnect.POST(url, data);
            TChapterContentReturn tChapterContentReturn = JsonConvert.DeserializeObject<TChapterContentReturn>(result);

            if (tChapterContentReturn.flag == 1)
            {
                // The header lines are indented with tabs, and rows of type chapter get their own
                // blank-line-separated indented line; other rows are appended one per line.
                richTextBox_doc.Text = "\t\t\t\t" + vo.doc_name + "\r\n";
                richTextBox_doc.Text = richTextBox_doc.Text + "\t\t\t\t" + vo.abb_no + "\r\n\n";
                for (int i = 0; i < tChapterContentReturn.data.Length; i++)
                {
                    //判断是否为章节名称
                    if (tChapterContentReturn.data[i].content_type.Equals("章节"))
                    {
                        richTextBox_doc.Text = richTextBox_doc.Text + "\r\n" + "\t\t\t\t" + tChapterContentReturn.data[i].content + "\r\n\n";
                    }
                    else
                    {
                        richTextBox_doc.Text = richTextBox_doc.Text + tChapterContentReturn.data[i].content + "\r\n";
                    }
                }

                //查询配置信息内容 
                String keyWord = richTextBox_cut.Text.Trim();
                int start = 0;
                int end = richTextBox_doc.Find(keyWord, start, RichTextBoxFinds.None);
                while (end >= 0)
                {
                    richTextBox_doc.SelectionStart = end;
                    richTextBox_doc.SelectionLength = keyWord.Length;
                    richTextBox_doc.SelectionBackColor = Color.FromArgb(5, 255, 215, 106);
                    start = end + keyWord.Length;
                    end = richTextBox_doc.Find(keyWord, start, RichTextBoxFinds.None);
                }

                panel_doc.Visible = true;
            }
            else
            {
                MessageBox.Show("查询文件内容出错！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picking the combo while its caption text is showing selects index 0. That fires
        /// SelectedIndexChanged, which queries only if the index differs from the last one.
        /// </summary>
        private void M_Db_Click(object sender, EventArgs e)
        {
            mItemFocus = MenuItemFocus.MenuBb;
            if(M_Db.Text.Equals("只看题库"))
            {
                M_Db.SelectedIndex = 0;
            }
        }

        private void M_All_Click(object sender, EventArgs e)
        {
            mItemFocus = MenuItemFocus.MenuAll;
            // Setting the index to -1 fires SelectedIndexChanged too, but a negative index runs no
            // query there and only records -1, so the next pick of any type counts as a change.
            M_Db.SelectedIndex = -1;
            if (richTextBox_cut.Text.Trim().Length > 0)
            {
                if (PublicValue.workPattern == 4 || PublicValue.workPattern == 2)
                {
                    QueryNotifyContent(richTextBox_cut.Text.Trim());
                }
            }
        }

        private void M_Rule_Click(object sender, EventArgs e)
        {
            mItemFocus = MenuItemFocus.MenuRule;
            M_Db.SelectedIndex = -1;
            if (richTextBox_cut.Text.Trim().Length > 0)
            {
                if (PublicValue.workPattern == 4 || PublicValue.workPattern == 2)
                {
                    QueryNotifyContent(richTextBox_cut.Text.Trim());
                }
            }
        }

        private void M_Db_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With an empty cut box nothing is queried, but the index is still recorded, so
            // choosing the same type after text arrives will not query.
            if (M_Db.SelectedIndex >= 0 && M_Db.SelectedIndex != nLastDbCondtionIndex)
            {
                if (richTextBox_cut.Text.Trim().Length > 0)
                {

                    if (PublicValue.workPattern == 4 || PublicValue.workPattern == 2)
                    {
                        QueryNotifyContent(richTextBox_cut.Text.Trim());
                    } 
                }
                else
                {
                    nLastDbCondtionIndex = M_Db.SelectedIndex;
                }
            }
            nLastDbCondtionIndex = M_Db.SelectedIndex;
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// disposes its controls.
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
        /// Builds the controls: a borderless, maximized, topmost form holding one results panel.
        /// The panel contains a header with the drag icon, message and close button, the cut text
        /// box, the result list, the filter icon and a hidden document panel placed over the list.
        /// The order of M_Db's items matches the indexes 0–3 used in QueryNotifyContent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutBody));
            this.panel_information = new System.Windows.Forms.Panel();
            this.panel_doc = new System.Windows.Forms.Panel();
            this.richTextBox_doc = new System.Windows.Forms.RichTextBox();
            this.richTextBox_cut = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_msg = new System.Windows.Forms.Label();
            this.pictureBox_move = new System.Windows.Forms.PictureBox();
            this.button_quit = new System.Windows.Forms.Button();
            this.label_cut = new System.Windows.Forms.Label();
            this.label_result = new System.Windows.Forms.Label();
            this.richTextBox_result = new System.Windows.Forms.RichTextBox();
            this.pictureBox_result = new System.Windows.Forms.PictureBox();
            this.pictureBox_set = new System.Windows.Forms.PictureBox();
            this.condMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.M_All = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.M_Rule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.M_Db = new System.Windows.Forms.ToolStripComboBox();
            this.panel_information.SuspendLayout();
            this.panel_doc.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_move)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_set)).BeginInit();
            this.condMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_information
            // 
            this.panel_information.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_information.BackgroundImage = global::BRANELOR.Properties.Resources.backgroundcolor;
            this.panel_information.Controls.Add(this.panel_doc);
            this.panel_information.Controls.Add(this.richTextBox_cut);
            this.panel_information.Controls.Add(this.panel1);
            this.panel_information.Controls.Add(this.label_result);
            this.panel_information.Controls.Add(this.richTextBox_result);
            this.panel_information.Controls.Add(this.pictureBox_result);
            this.panel_information.Controls.Add(this.pictureBox_set);
            this.panel_information.ForeColor = System.Drawing.Color.Transparent;
            this.panel_information.Location = new System.Drawing.Point(65, 12);
            this.panel_information.Name = "panel_information";
            this.panel_information.Size = new System.Drawing.Size(886, 595);
            this.panel_information.TabIndex = 0;
            this.panel_information.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_information_MouseDoubleClick);
            this.panel_information.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_information_MouseDown);
            this.panel_information.MouseEnter += new System.EventHandler(this.panel_information_MouseEnter);
            this.panel_information.MouseLeave += new System.EventHandler(this.panel_information_MouseLeave);
            // 
            // panel_doc
            // 
            this.panel_doc.Controls.Add(this.richTextBox_doc);
            this.panel_doc.Location = new System.Drawing.Point(4, 24);
            this.panel_doc.Name = "panel_doc";
            this.panel_doc.Size = new System.Drawing.Size(879, 568);
            this.panel_doc.TabIndex = 11;
            this.panel_doc.Visible = false;
            // 
            // richTextBox_doc
            // 
            this.richTextBox_doc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_doc.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_doc.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_doc.Name = "richTextBox_doc";
            this.richTextBox_doc.ReadOnly = true;
            this.richTextBox_doc.Size = new System.Drawing.Size(879, 568);
            this.richTextBox_doc.TabIndex = 0;
            this.richTextBox_doc.Text = "";
            this.richTextBox_doc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CutBody_KeyDown);
            // 
            // richTextBox_cut
            // 
            this.richTextBox_cut.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_cut.Location = new System.Drawing.Point(7, 28);
            this.richTextBox_cut.Name = "richTextBox_cut";
            this.richTextBox_cut.Size = new System.Drawing.Size(876, 43);
            this.richTextBox_cut.TabIndex = 4;
            this.richTextBox_cut.Text = "";
            this.richTextBox_cut.TextChanged += new System.EventHandler(this.richTextBox_cut_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Controls.Add(this.pictureBox_move);
            this.panel1.Controls.Add(this.button_quit);
            this.panel1.Controls.Add(this.label_cut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(886, 25);
            this.panel1.TabIndex = 10;
            this.panel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_information_MouseDoubleClick);
            // 
            // label_msg
            // 
            this.label_msg.AutoSize = true;
            this.label_msg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_msg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_msg.ForeColor = System.Drawing.Color.Crimson;
            this.label_msg.Location = new System.Drawing.Point(272, 3);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(303, 20);
            this.label_msg.TabIndex = 10;
            this.label_msg.Text = "您可享受5次免费使用，充值后乐享无限使用";
            this.label_msg.Visible = false;
            // 
            // pictureBox_move
            // 
            this.pictureBox_move.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_move.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_move.BackgroundImage")));
            this.pictureBox_move.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_move.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_move.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_move.Location = new System.Drawing.Point(0, -2);
            this.pictureBox_move.Name = "pictureBox_move";
            this.pictureBox_move.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_move.TabIndex = 9;
            this.pictureBox_move.TabStop = false;
            this.pictureBox_move.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_move_MouseDown);
            this.pictureBox_move.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_move_MouseMove);
            this.pictureBox_move.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_move_MouseUp);
            // 
            // button_quit
            // 
            this.button_quit.BackColor = System.Drawing.Color.Transparent;
            this.button_quit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_quit.BackgroundImage")));
            this.button_quit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_quit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_quit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_quit.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_quit.Location = new System.Drawing.Point(861, 0);
            this.button_quit.Name = "button_quit";
            this.button_quit.Size = new System.Drawing.Size(25, 25);
            this.button_quit.TabIndex = 8;
            this.button_quit.UseVisualStyleBackColor = false;
            this.button_quit.Click += new System.EventHandler(this.button_quit_Click);
            // 
            // label_cut
            // 
            this.label_cut.AutoSize = true;
            this.label_cut.BackColor = System.Drawing.Color.Transparent;
            this.label_cut.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_cut.ForeColor = System.Drawing.Color.SteelBlue;
            this.label_cut.Location = new System.Drawing.Point(35, 1);
            this.label_cut.Name = "label_cut";
            this.label_cut.Size = new System.Drawing.Size(89, 20);
            this.label_cut.TabIndex = 7;
            this.label_cut.Text = "摘取内容";
            // 
            // label_result
            // 
            this.label_result.AutoSize = true;
            this.label_result.BackColor = System.Drawing.Color.Transparent;
            this.label_result.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_result.ForeColor = System.Drawing.Color.SteelBlue;
            this.label_result.Location = new System.Drawing.Point(35, 72);
            this.label_result.Name = "label_result";
            this.label_result.Size = new System.Drawing.Size(89, 20);
            this.label_result.TabIndex = 3;
            this.label_result.Text = "查询结果";
            // 
            // richTextBox_result
            // 
            this.richTextBox_result.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox_result.Location = new System.Drawing.Point(3, 95);
            this.richTextBox_result.Name = "richTextBox_result";
            this.richTextBox_result.ReadOnly = true;
            this.richTextBox_result.Size = new System.Drawing.Size(880, 494);
            this.richTextBox_result.TabIndex = 1;
            this.richTextBox_result.Text = "";
            this.richTextBox_result.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_result_LinkClicked);
            // 
            // pictureBox_result
            // 
            this.pictureBox_result.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_result.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_result.BackgroundImage")));
            this.pictureBox_result.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox_result.Location = new System.Drawing.Point(4, 72);
            this.pictureBox_result.Name = "pictureBox_result";
            this.pictureBox_result.Size = new System.Drawing.Size(30, 20);
            this.pictureBox_result.TabIndex = 7;
            this.pictureBox_result.TabStop = false;
            // 
            // pictureBox_set
            // 
            this.pictureBox_set.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_set.BackgroundImage = global::BRANELOR.Properties.Resources.set_normal;
            this.pictureBox_set.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_set.Location = new System.Drawing.Point(857, 71);
            this.pictureBox_set.Name = "pictureBox_set";
            this.pictureBox_set.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_set.TabIndex = 8;
            this.pictureBox_set.TabStop = false;
            this.pictureBox_set.Click += new System.EventHandler(this.pictureBox_set_Click);
            // 
            // condMenu
            // 
            this.condMenu.BackgroundImage = global::BRANELOR.Properties.Resources.backgroundcolor;
            this.condMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.condMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.M_All,
            this.toolStripSeparator2,
            this.M_Rule,
            this.toolStripSeparator1,
            this.M_Db});
            this.condMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.condMenu.Name = "condMenu";
            this.condMenu.Size = new System.Drawing.Size(186, 107);
            this.condMenu.Text = "条件过滤";
            // 
            // M_All
            // 
            this.M_All.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.M_All.Image = BRANELOR.Properties.Resources.all;
            this.M_All.Name = "M_All";
            this.M_All.Size = new System.Drawing.Size(185, 28);
            this.M_All.Text = "全部查看";
            this.M_All.Click += new System.EventHandler(this.M_All_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            // 
            // M_Rule
            // 
            this.M_Rule.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.M_Rule.Image = BRANELOR.Properties.Resources.rule;
            this.M_Rule.Name = "M_Rule";
            this.M_Rule.Size = new System.Drawing.Size(185, 28);
            this.M_Rule.Text = "只看规范";
            this.M_Rule.Click += new System.EventHandler(this.M_Rule_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // M_Db
            // 
            this.M_Db.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.M_Db.Items.AddRange(new object[] {
            "全部题型",
            "单选题",
            "多选题",
            "判断题"});
            this.M_Db.Name = "M_Db";
            this.M_Db.Size = new System.Drawing.Size(121, 31);
            this.M_Db.Text = "只看题库";
            this.M_Db.SelectedIndexChanged += new System.EventHandler(this.M_Db_SelectedIndexChanged);
            this.M_Db.Click += new System.EventHandler(this.M_Db_Click);
            this.M_Db.DropDown += new System.EventHandler(this.M_Db_Click);
            // 
            // CutBody
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1081, 653);
            this.Controls.Add(this.panel_information);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "CutBody";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "智能匹配";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CutBody_Load);
            this.DoubleClick += new System.EventHandler(this.CutBody_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CutBody_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CutBody_MouseDown);
            this.MouseEnter += new System.EventHandler(this.CutBody_MouseEnter);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CutBody_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CutBody_MouseUp);
            this.panel_information.ResumeLayout(false);
            this.panel_information.PerformLayout();
            this.panel_doc.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_move)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_set)).EndInit();
            this.condMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
