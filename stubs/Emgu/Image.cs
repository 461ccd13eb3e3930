// Stand-in for Emgu.CV's Image<TColor, TDepth>: an 8-bit Bgr (3 channels) or Gray (1 channel)
// image held as plain managed bytes, loaded from and converted to System.Drawing bitmaps.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : IInputOutputArray, IPixels
        where TColor : struct
    {
        private readonly int width;
        private readonly int height;
        private readonly int channels;
        private byte[] data;

        /// <summary>
        /// A black image.
        /// </summary>
        public Image(int width, int height)
        {
            this.width = width;
            this.height = height;
            channels = typeof(TColor) == typeof(Gray) ? 1 : 3;
            data = new byte[width * height * channels];
        }

        /// <summary>
        /// The bitmap's pixels (grey images take the luminance).
        /// </summary>
        public Image(Bitmap bitmap)
            : this(bitmap.Width, bitmap.Height)
        {
            byte[] bgr = new byte[width * height * 3];
            using (var copy = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                {
                    g.DrawImage(bitmap, 0, 0, width, height);
                }
                BitmapData locked = copy.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(locked.Scan0 + y * locked.Stride, bgr, y * width * 3, width * 3);
                }
                copy.UnlockBits(locked);
            }
            data = channels == 3 ? bgr : CvInvoke.ToGray(bgr, 3);
        }

        public int Width
        {
            get { return width; }
        }

        public int Height
        {
            get { return height; }
        }

        int IPixels.Cols
        {
            get { return width; }
        }

        int IPixels.Rows
        {
            get { return height; }
        }

        int IPixels.Channels
        {
            get { return channels; }
        }

        byte[] IPixels.Data
        {
            get { return data; }
        }

        void IPixels.Assign(int cols, int rows, int channels, byte[] data)
        {
            if (cols != width || rows != height || channels != this.channels)
            {
                throw new ArgumentException("The result does not fit this image's size and channels");
            }
            this.data = data;
        }

        /// <summary>
        /// This image with the other one below it (the wider width; uncovered pixels black).
        /// </summary>
        public Image<TColor, TDepth> ConcateVertical(Image<TColor, TDepth> otherImage)
        {
            var result = new Image<TColor, TDepth>(Math.Max(width, otherImage.width), height + otherImage.height);
            CopyRows(this, result, 0);
            CopyRows(otherImage, result, height);
            return result;
        }

        /// <summary>
        /// A 24-bit RGB bitmap of the image.
        /// </summary>
        public Bitmap ToBitmap()
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData locked = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[width * 3];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        row[x * 3 + c] = data[(y * width + x) * channels + (channels == 3 ? c : 0)];
                    }
                }
                Marshal.Copy(row, 0, locked.Scan0 + y * locked.Stride, row.Length);
            }
            bitmap.UnlockBits(locked);
            return bitmap;
        }

        private static void CopyRows(Image<TColor, TDepth> source, Image<TColor, TDepth> target, int top)
        {
            for (int y = 0; y < source.height; y++)
            {
                Array.Copy(source.data, y * source.width * source.channels, target.data, (top + y) * target.width * target.channels, source.width * source.channels);
            }
        }
    }
}
