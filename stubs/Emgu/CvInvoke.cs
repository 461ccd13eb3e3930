// Stand-in for Emgu.CV's CvInvoke (OpenCV functions), in plain managed code over 8-bit pixel
// buffers: grey conversion, erosion, (Otsu) thresholding, connected-component contours, bounding
// rectangles and contour drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;

namespace Emgu.CV
{
    public static class CvInvoke
    {
        /// <summary>
        /// Grey from B, G, R (a grey source is copied).
        /// </summary>
        public static void CvtColor(IInputArray src, IOutputArray dst, ColorConversion code)
        {
            var s = (IPixels)src;
            ((IPixels)dst).Assign(s.Cols, s.Rows, 1, s.Channels == 1 ? (byte[])s.Data.Clone() : ToGray(s.Data, s.Channels));
        }

        /// <summary>
        /// A structuring element of ksize, every cell set.
        /// </summary>
        public static Mat GetStructuringElement(ElementShape shape, Size ksize, Point anchor)
        {
            var data = new byte[ksize.Width * ksize.Height];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = 1;
            }
            return new Mat(ksize.Width, ksize.Height, 1, data);
        }

        /// <summary>
        /// Each pixel becomes the minimum under the element's set cells placed at anchor ((-1,-1)
        /// = centre); edges are mirrored without repeating the border pixel (Reflect101).
        /// </summary>
        public static void Erode(IInputArray src, IOutputArray dst, IInputArray element, Point anchor, int iterations, BorderType borderType, MCvScalar borderValue)
        {
            var s = (IPixels)src;
            var k = (IPixels)element;
            int ax = anchor.X < 0 ? k.Cols / 2 : anchor.X;
            int ay = anchor.Y < 0 ? k.Rows / 2 : anchor.Y;
            int w = s.Cols;
            int h = s.Rows;
            int n = s.Channels;
            byte[] current = s.Data;
            for (int it = 0; it < Math.Max(1, iterations); it++)
            {
                var next = new byte[current.Length];
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        for (int c = 0; c < n; c++)
                        {
                            byte min = 255;
                            for (int ky = 0; ky < k.Rows; ky++)
                            {
                                for (int kx = 0; kx < k.Cols; kx++)
                                {
                                    if (k.Data[ky * k.Cols + kx] != 0)
                                    {
                                        int sx = Reflect101(x + kx - ax, w);
                                        int sy = Reflect101(y + ky - ay, h);
                                        min = Math.Min(min, current[(sy * w + sx) * n + c]);
                                    }
                                }
                            }
                            next[(y * w + x) * n + c] = min;
                        }
                    }
                }
                current = next;
            }
            ((IPixels)dst).Assign(w, h, n, current);
        }

        /// <summary>
        /// Pixels above the threshold become maxValue and the rest 0 (the other way round with
        /// BinaryInv). With Otsu the threshold is computed from the histogram and returned.
        /// </summary>
        public static double Threshold(IInputArray src, IOutputArray dst, double threshold, double maxValue, ThresholdType thresholdType)
        {
            var s = (IPixels)src;
            if ((thresholdType & ThresholdType.Otsu) != 0)
            {
                threshold = Otsu(s.Data);
            }
            bool inverse = (thresholdType & ThresholdType.BinaryInv) != 0;
            byte high = (byte)Math.Max(0, Math.Min(255, maxValue));
            var result = new byte[s.Data.Length];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (s.Data[i] > threshold) != inverse ? high : (byte)0;
            }
            ((IPixels)dst).Assign(s.Cols, s.Rows, s.Channels, result);
            return threshold;
        }

        /// <summary>
        /// One closed outline (the four corners of its bounding box) per 8-connected group of
        /// non-zero pixels, in scan order. The hierarchy is not filled in.
        /// </summary>
        public static void FindContours(IInputOutputArray image, VectorOfVectorOfPoint contours, IOutputArray hierarchy, RetrType mode, ChainApproxMethod method, Point offset = default(Point))
        {
            var s = (IPixels)image;
            int w = s.Cols;
            int h = s.Rows;
            var seen = new bool[w * h];
            var stack = new Stack<int>();
            contours.Clear();
            for (int start = 0; start < w * h; start++)
            {
                if (seen[start] || s.Data[start * s.Channels] == 0)
                {
                    continue;
                }
                int left = w, top = h, right = 0, bottom = 0;
                seen[start] = true;
                stack.Push(start);
                while (stack.Count > 0)
                {
                    int p = stack.Pop();
                    int px = p % w;
                    int py = p / w;
                    left = Math.Min(left, px);
                    right = Math.Max(right, px);
                    top = Math.Min(top, py);
                    bottom = Math.Max(bottom, py);
                    for (int dy = -1; dy <= 1; dy++)
                    {
                        for (int dx = -1; dx <= 1; dx++)
                        {
                            int nx = px + dx;
                            int ny = py + dy;
                            int q = ny * w + nx;
                            if (nx >= 0 && ny >= 0 && nx < w && ny < h && !seen[q] && s.Data[q * s.Channels] != 0)
                            {
                                seen[q] = true;
                                stack.Push(q);
                            }
                        }
                    }
                }
                contours.Push(new VectorOfPoint(new[]
                {
                    new Point(left + offset.X, top + offset.Y),
                    new Point(right + offset.X, top + offset.Y),
                    new Point(right + offset.X, bottom + offset.Y),
                    new Point(left + offset.X, bottom + offset.Y)
                }));
            }
        }

        /// <summary>
        /// The smallest rectangle holding every point (a single point gives 1 x 1).
        /// </summary>
        public static Rectangle BoundingRectangle(VectorOfPoint points)
        {
            if (points.Size == 0)
            {
                return Rectangle.Empty;
            }
            int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
            for (int i = 0; i < points.Size; i++)
            {
                left = Math.Min(left, points[i].X);
                top = Math.Min(top, points[i].Y);
                right = Math.Max(right, points[i].X);
                bottom = Math.Max(bottom, points[i].Y);
            }
            return new Rectangle(left, top, right - left + 1, bottom - top + 1);
        }

        /// <summary>
        /// Draws contour contourIdx (all when negative) as a closed one-pixel polyline in color
        /// (V0, V1, V2 = B, G, R; V0 on a grey image).
        /// </summary>
        public static void DrawContours(IInputOutputArray image, VectorOfVectorOfPoint contours, int contourIdx, MCvScalar color, int thickness = 1, LineType lineType = LineType.EightConnected, IInputArray hierarchy = null, int maxLevel = int.MaxValue, Point offset = default(Point))
        {
            var s = (IPixels)image;
            var values = new[] { color.V0, color.V1, color.V2 };
            for (int i = 0; i < contours.Size; i++)
            {
                if (contourIdx >= 0 && i != contourIdx)
                {
                    continue;
                }
                VectorOfPoint contour = contours[i];
                for (int j = 0; j < contour.Size; j++)
                {
                    Point a = contour[j];
                    Point b = contour[(j + 1) % contour.Size];
                    DrawLine(s, a.X + offset.X, a.Y + offset.Y, b.X + offset.X, b.Y + offset.Y, values);
                }
            }
        }

        internal static byte[] ToGray(byte[] bgr, int channels)
        {
            var gray = new byte[bgr.Length / channels];
            for (int i = 0; i < gray.Length; i++)
            {
                int at = i * channels;
                gray[i] = (byte)Math.Round(0.114 * bgr[at] + 0.587 * bgr[at + 1] + 0.299 * bgr[at + 2]);
            }
            return gray;
        }

        private static int Reflect101(int i, int n)
        {
            if (n == 1)
            {
                return 0;
            }
            while (i < 0 || i >= n)
            {
                i = i < 0 ? -i : 2 * n - 2 - i;
            }
            return i;
        }

        /// <summary>
        /// The level that best separates the histogram into two classes (Otsu's method).
        /// </summary>
        private static double Otsu(byte[] data)
        {
            var histogram = new long[256];
            foreach (byte b in data)
            {
                histogram[b]++;
            }
            double total = data.Length;
            double sumAll = 0;
            for (int i = 0; i < 256; i++)
            {
                sumAll += i * histogram[i];
            }
            double sumBelow = 0, weightBelow = 0, best = -1;
            int level = 0;
            for (int t = 0; t < 256; t++)
            {
                weightBelow += histogram[t];
                sumBelow += t * histogram[t];
                double weightAbove = total - weightBelow;
                if (weightBelow == 0 || weightAbove == 0)
                {
                    continue;
                }
                double meanBelow = sumBelow / weightBelow;
                double meanAbove = (sumAll - sumBelow) / weightAbove;
                double between = weightBelow * weightAbove * (meanBelow - meanAbove) * (meanBelow - meanAbove);
                if (between > best)
                {
                    best = between;
                    level = t;
                }
            }
            return level;
        }

        private static void DrawLine(IPixels image, int x0, int y0, int x1, int y1, double[] color)
        {
            int dx = Math.Abs(x1 - x0), sx = x0 < x1 ? 1 : -1;
            int dy = -Math.Abs(y1 - y0), sy = y0 < y1 ? 1 : -1;
            int error = dx + dy;
            while (true)
            {
                if (x0 >= 0 && y0 >= 0 && x0 < image.Cols && y0 < image.Rows)
                {
                    for (int c = 0; c < image.Channels; c++)
                    {
                        image.Data[(y0 * image.Cols + x0) * image.Channels + c] = (byte)Math.Max(0, Math.Min(255, color[Math.Min(c, 2)]));
                    }
                }
                if (x0 == x1 && y0 == y1)
                {
                    break;
                }
                int e2 = 2 * error;
                if (e2 >= dy)
                {
                    error += dy;
                    x0 += sx;
                }
                if (e2 <= dx)
                {
                    error += dx;
                    y0 += sy;
                }
            }
        }
    }
}
