// Stand-in for Emgu.CV's point vectors (Emgu.CV.Util): the contours found by the CvInvoke
// stand-in.
using System.Collections.Generic;
using System.Drawing;

namespace Emgu.CV.Util
{
    public class VectorOfPoint
    {
        private readonly List<Point> points = new List<Point>();

        public VectorOfPoint(Point[] values)
        {
            points.AddRange(values);
        }

        public int Size
        {
            get { return points.Count; }
        }

        public Point this[int index]
        {
            get { return points[index]; }
        }
    }

    public class VectorOfVectorOfPoint
    {
        private readonly List<VectorOfPoint> items = new List<VectorOfPoint>();

        public int Size
        {
            get { return items.Count; }
        }

        public VectorOfPoint this[int index]
        {
            get { return items[index]; }
        }

        internal void Clear()
        {
            items.Clear();
        }

        internal void Push(VectorOfPoint value)
        {
            items.Add(value);
        }
    }
}
