using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRANELOR
{
    /// <summary>
    /// 截图选框：在屏幕上以可逆方式画框，同一位置再画一次即擦除。
    /// 选框画好后，鼠标在边上时可拉伸，在框内时可移动。
    /// </summary>
    class MyRectangle
    {
        private const int Border = 5;       //边缘可拉伸的宽度

        private enum SizeSide { None, Left, Top, Right, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

        private SizeSide side = SizeSide.None;

        public int DownPointX { get; set; }
        public int DownPointY { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public bool ChangeSizeMode { get; private set; }
        public bool MoveMode { get; private set; }
        public Cursor MyCursor { get; private set; }

        public Rectangle Rect
        {
            get { return new Rectangle(X, Y, Width, Height); }
        }

        public Size Size
        {
            get { return new Size(Width, Height); }
        }

        public MyRectangle()
        {
            MyCursor = Cursors.Cross;
        }

        public void Initialize(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public void setAllModeFalse()
        {
            ChangeSizeMode = false;
            MoveMode = false;
            side = SizeSide.None;
            MyCursor = Cursors.Cross;
        }

        public bool Contains(int x, int y)
        {
            return Rect.Contains(x, y);
        }

        /// <summary>
        /// 拖动画框：擦除上一次的框，按按下点与当前点画出新框
        /// </summary>
        public void Draw(MouseEventArgs e, Color backColor)
        {
            if (Width > 0 && Height > 0)
                Draw(backColor);
            X = Math.Min(DownPointX, e.X);
            Y = Math.Min(DownPointY, e.Y);
            Width = Math.Abs(e.X - DownPointX);
            Height = Math.Abs(e.Y - DownPointY);
            if (Width > 0 && Height > 0)
                Draw(backColor);
        }

        /// <summary>
        /// 以可逆方式画出当前的框
        /// </summary>
        public void Draw(Color backColor)
        {
            ControlPaint.DrawReversibleFrame(Rect, backColor, FrameStyle.Thick);
        }

        /// <summary>
        /// 按鼠标位置设置光标；按住左键时，在边上进入拉伸模式，在框内进入移动模式
        /// </summary>
        public void CheckMouseLocation(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                setAllModeFalse();
                side = GetSide(e.X, e.Y);
                MyCursor = GetCursor(side, e.X, e.Y);
                return;
            }
            if (!ChangeSizeMode && !MoveMode)
            {
                if (side != SizeSide.None)
                    ChangeSizeMode = true;
                else
                    MoveMode = true;
            }
        }

        /// <summary>
        /// 按拉伸的边移到鼠标位置
        /// </summary>
        public void ChangeSize(MouseEventArgs e)
        {
            int left = X, top = Y, right = X + Width, bottom = Y + Height;
            if (side == SizeSide.Left || side == SizeSide.TopLeft || side == SizeSide.BottomLeft)
                left = e.X;
            if (side == SizeSide.Right || side == SizeSide.TopRight || side == SizeSide.BottomRight)
                right = e.X;
            if (side == SizeSide.Top || side == SizeSide.TopLeft || side == SizeSide.TopRight)
                top = e.Y;
            if (side == SizeSide.Bottom || side == SizeSide.BottomLeft || side == SizeSide.BottomRight)
                bottom = e.Y;
            X = Math.Min(left, right);
            Y = Math.Min(top, bottom);
            Width = Math.Max(Math.Abs(right - left), 1);
            Height = Math.Max(Math.Abs(bottom - top), 1);
        }

        private SizeSide GetSide(int x, int y)
        {
            if (x < X - Border || x > X + Width + Border || y < Y - Border || y > Y + Height + Border)
                return SizeSide.None;
            bool left = Math.Abs(x - X) <= Border;
            bool right = Math.Abs(x - X - Width) <= Border;
            bool top = Math.Abs(y - Y) <= Border;
            bool bottom = Math.Abs(y - Y - Height) <= Border;
            if (top && left) return SizeSide.TopLeft;
            if (top && right) return SizeSide.TopRight;
            if (bottom && left) return SizeSide.BottomLeft;
            if (bottom && right) return SizeSide.BottomRight;
            if (left) return SizeSide.Left;
            if (right) return SizeSide.Right;
            if (top) return SizeSide.Top;
            if (bottom) return SizeSide.Bottom;
            return SizeSide.None;
        }

        private Cursor GetCursor(SizeSide s, int x, int y)
        {
            switch (s)
            {
                case SizeSide.Left:
                case SizeSide.Right:
                    return Cursors.SizeWE;
                case SizeSide.Top:
                case SizeSide.Bottom:
                    return Cursors.SizeNS;
                case SizeSide.TopLeft:
                case SizeSide.BottomRight:
                    return Cursors.SizeNWSE;
                case SizeSide.TopRight:
                case SizeSide.BottomLeft:
                    return Cursors.SizeNESW;
            }
            return Contains(x, y) ? Cursors.SizeAll : Cursors.Cross;
        }
    }
}
