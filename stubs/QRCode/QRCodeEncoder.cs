// Stand-in for ThoughtWorks.QRCode's QRCodeEncoder: the symbol is built by the QRCoder package and
// drawn as black modules on white, QRCodeScale pixels per module, with a quiet zone.
using System.Drawing;
using System.Linq;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            ALPHA_NUMERIC,
            NUMERIC,
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            L,
            M,
            Q,
            H
        }

        public QRCodeEncoder()
        {
            QRCodeEncodeMode = ENCODE_MODE.BYTE;
            QRCodeScale = 4;
            QRCodeVersion = 0;
            QRCodeErrorCorrect = ERROR_CORRECTION.M;
        }

        /// <summary>
        /// Kept for callers; QRCoder chooses the most compact mode for the content itself.
        /// </summary>
        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        /// <summary>
        /// Pixels per module.
        /// </summary>
        public int QRCodeScale { get; set; }

        /// <summary>
        /// Symbol version 1..40, or 0 for the smallest that fits.
        /// </summary>
        public int QRCodeVersion { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        /// <summary>
        /// ASCII content is encoded as text (in the forced version, if any); other content as
        /// the bytes of the given encoding (UTF-8 with its ECI marker).
        /// </summary>
        public Bitmap Encode(string content, Encoding encoding)
        {
            var ecc = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            int version = QRCodeVersion > 0 ? QRCodeVersion : -1;
            using (var generator = new QRCodeGenerator())
            {
                QRCodeData data;
                if (content.All(c => c < 128))
                {
                    data = generator.CreateQrCode(content, ecc, false, false, QRCodeGenerator.EciMode.Default, version);
                }
                else if (encoding.CodePage == Encoding.UTF8.CodePage)
                {
                    data = generator.CreateQrCode(content, ecc, true, false, QRCodeGenerator.EciMode.Utf8, version);
                }
                else
                {
                    data = generator.CreateQrCode(encoding.GetBytes(content), ecc);
                }
                using (data)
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
