using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRANELOR.Entitys;

namespace BRANELOR.pub
{
    /// <summary>
    /// 充值套餐卡片：在底图上写出套餐名称、价格和次数，选中的卡片加粗加框
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        public PictureBoxEx(IContainer container)
        {
            container.Add(this);
        }

        internal void DrawTextEx(Market market, Image image, bool focus)
        {
            Bitmap bmp = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font nameFont = new Font("微软雅黑", 12F, focus ? FontStyle.Bold : FontStyle.Regular))
            using (Font moneyFont = new Font("微软雅黑", 20F, FontStyle.Bold))
            using (Font timesFont = new Font("微软雅黑", 10F))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                Color color = focus ? Color.OrangeRed : Color.SteelBlue;
                g.DrawImage(image, 0, 0, Width, Height);
                using (Brush brush = new SolidBrush(color))
                {
                    g.DrawString(market.market_name, nameFont, brush, new RectangleF(0, Height * 0.15F, Width, Height * 0.2F), sf);
                    g.DrawString("￥" + market.moneys, moneyFont, brush, new RectangleF(0, Height * 0.38F, Width, Height * 0.3F), sf);
                    g.DrawString(market.times + "次", timesFont, brush, new RectangleF(0, Height * 0.7F, Width, Height * 0.2F), sf);
                }
                if (focus)
                {
                    using (Pen pen = new Pen(color, 3))
                        g.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                }
            }
            Image = bmp;
        }
    }
}
