// Stand-in for WaveFormRendererLib's WaveFormRenderer: draws a whole audio file's waveform, or a
// running list of live peaks, into a bitmap of settings.Width x (TopHeight + BottomHeight).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NAudio.Wave;

namespace WaveFormRendererLib
{
    public class WaveFormRenderer
    {
        private readonly List<PeakInfo> livePeaks = new List<PeakInfo>();

        /// <summary>
        /// Reads the file through the peak provider, one peak per PixelsPerPeak + SpacerPixels
        /// columns, and draws it.
        /// </summary>
        public Image Render(string selectedFile, IPeakProvider peakProvider, WaveFormRendererSettings settings)
        {
            using (var reader = new AudioFileReader(selectedFile))
            {
                long samples = reader.Length / (reader.WaveFormat.BitsPerSample / 8);
                int peakCount = PeakCount(settings);
                peakProvider.Init(reader, (int)(samples / peakCount));
                var peaks = new List<PeakInfo>();
                // One more than fits, so the last spacer has a right-hand neighbour.
                for (int i = 0; i <= peakCount; i++)
                {
                    peaks.Add(peakProvider.GetNextPeak());
                }
                return Draw(peaks, settings);
            }
        }

        /// <summary>
        /// Appends a live peak and draws the most recent ones that fit the width.
        /// </summary>
        public Image AddValue(PeakInfo peak, WaveFormRendererSettings settings)
        {
            List<PeakInfo> peaks;
            lock (livePeaks)
            {
                livePeaks.Add(peak);
                int count = PeakCount(settings);
                peaks = livePeaks.Skip(Math.Max(0, livePeaks.Count - count)).ToList();
            }
            return Draw(peaks, settings);
        }

        public void ClearAllPoints()
        {
            lock (livePeaks)
            {
                livePeaks.Clear();
            }
        }

        private static int PeakCount(WaveFormRendererSettings settings)
        {
            return Math.Max(1, settings.Width / (settings.PixelsPerPeak + settings.SpacerPixels));
        }

        private static Image Draw(IList<PeakInfo> peaks, WaveFormRendererSettings settings)
        {
            var bitmap = new Bitmap(settings.Width, settings.TopHeight + settings.BottomHeight);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Brush brush = settings.BackgroundBrush)
                {
                    g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                }
                Pen topPeakPen = settings.TopPeakPen;
                Pen topSpacerPen = settings.TopSpacerPen;
                Pen bottomPeakPen = settings.BottomPeakPen;
                Pen bottomSpacerPen = settings.BottomSpacerPen;
                int y = settings.TopHeight;
                int x = 0;
                for (int i = 0; i < peaks.Count && x < settings.Width; i++)
                {
                    PeakInfo peak = peaks[i];
                    PeakInfo next = i + 1 < peaks.Count ? peaks[i + 1] : peak;
                    float top = settings.TopHeight * Scale(peak.Max, settings);
                    float bottom = settings.BottomHeight * Scale(-peak.Min, settings);
                    for (int n = 0; n < settings.PixelsPerPeak; n++, x++)
                    {
                        g.DrawLine(topPeakPen, x, y, x, y - top);
                        g.DrawLine(bottomPeakPen, x, y, x, y + bottom);
                    }
                    // A spacer reaches the lower of its two neighbours.
                    top = settings.TopHeight * Scale(Math.Min(peak.Max, next.Max), settings);
                    bottom = settings.BottomHeight * Scale(-Math.Max(peak.Min, next.Min), settings);
                    for (int n = 0; n < settings.SpacerPixels; n++, x++)
                    {
                        g.DrawLine(topSpacerPen, x, y, x, y - top);
                        g.DrawLine(bottomSpacerPen, x, y, x, y + bottom);
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// A peak's height as a fraction of its half (0..1), linear or on a -48..0 dB scale.
        /// </summary>
        private static float Scale(float value, WaveFormRendererSettings settings)
        {
            value = Math.Max(0, Math.Min(1, value));
            if (!settings.DecibelScale)
            {
                return value;
            }
            double db = 20 * Math.Log10(Math.Max(value, 1e-6));
            return (float)Math.Max(0, (db + 48) / 48);
        }
    }
}
