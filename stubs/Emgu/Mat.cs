// Stand-in for Emgu.CV's Mat: a plain managed 8-bit pixel matrix.
using System;

namespace Emgu.CV
{
    public class Mat : IInputOutputArray, IPixels
    {
        private int cols;
        private int rows;
        private int channels;
        private byte[] data;

        internal Mat(int cols, int rows, int channels, byte[] data)
        {
            ((IPixels)this).Assign(cols, rows, channels, data);
        }

        int IPixels.Cols
        {
            get { return cols; }
        }

        int IPixels.Rows
        {
            get { return rows; }
        }

        int IPixels.Channels
        {
            get { return channels; }
        }

        byte[] IPixels.Data
        {
            get { return data; }
        }

        public Mat Clone()
        {
            return new Mat(cols, rows, channels, (byte[])data.Clone());
        }

        /// <summary>
        /// A copy of the pixel bytes.
        /// </summary>
        public byte[] GetData()
        {
            return (byte[])data.Clone();
        }

        /// <summary>
        /// Copies the given bytes into the pixels.
        /// </summary>
        public void SetTo(byte[] values)
        {
            Array.Copy(values, data, Math.Min(values.Length, data.Length));
        }

        void IPixels.Assign(int cols, int rows, int channels, byte[] data)
        {
            this.cols = cols;
            this.rows = rows;
            this.channels = channels;
            this.data = data;
        }
    }
}
