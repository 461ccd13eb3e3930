// Stand-in for ThoughtWorks.QRCode's QRCodeEncoder: the symbol is built by the QRCoder package and
// drawn as black modules on white, QRCodeScale pixels per module, with a quiet zone.
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            L,
            M,
            Q,
            H
        }

        /// <summary>
        /// Kept for callers: the content is always encoded as bytes.
        /// </summary>
        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        /// <summary>
        /// Pixels per module.
        /// </summary>
        public int QRCodeScale { get; set; }

        /// <summary>
        /// Kept for callers, who set 0: the smallest version that fits.
        /// </summary>
        public int QRCodeVersion { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        /// <summary>
        /// The content's bytes in the given encoding, in byte mode.
        /// </summary>
        public Bitmap Encode(string content, Encoding encoding)
        {
            var ecc = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            using (var generator = new QRCodeGenerator())
            {
                using (QRCodeData data = generator.CreateQrCode(encoding.GetBytes(content), ecc))
                {
                    int size = data.ModuleMatrix.Count;
                    var bitmap = new Bitmap(size * QRCodeScale, size * QRCodeScale);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        for (int y = 0; y < size; y++)
                        {
                            for (int x = 0; x < size; x++)
                            {
                                if (data.ModuleMatrix[y][x])
                                {
                                    g.FillRectangle(Brushes.Black, x * QRCodeScale, y * QRCodeScale, QRCodeScale, QRCodeScale);
                                }
                            }
                        }
                    }
                    return bitmap;
                }
            }
        }
    }
}
