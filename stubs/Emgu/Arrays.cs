// Stand-in for Emgu.CV's array interfaces (IInputArray, IOutputArray, IInputOutputArray) that
// CvInvoke's parameters accept; Image and Mat implement them over plain 8-bit pixel buffers.
namespace Emgu.CV
{
    public interface IInputArray
    {
    }

    public interface IOutputArray : IInputArray
    {
    }

    public interface IInputOutputArray : IOutputArray
    {
    }

    /// <summary>
    /// The pixels behind an Image or Mat: Rows x Cols x Channels bytes, row by row, channels
    /// interleaved (B, G, R for colour).
    /// </summary>
    internal interface IPixels
    {
        int Cols { get; }

        int Rows { get; }

        int Channels { get; }

        byte[] Data { get; }

        /// <summary>
        /// Replaces the pixels with data of the given size.
        /// </summary>
        void Assign(int cols, int rows, int channels, byte[] data);
    }
}
