// Stand-in for WaveFormRendererLib's rendering settings: image size, peak and spacer widths,
// pens and background for WaveFormRenderer, with a standard style and two SoundCloud-like styles.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WaveFormRendererLib
{
    public class WaveFormRendererSettings
    {
        public WaveFormRendererSettings()
        {
            Width = 800;
            TopHeight = 50;
            BottomHeight = 50;
            PixelsPerPeak = 1;
            SpacerPixels = 0;
            BackgroundColor = Color.Beige;
        }

        public string Name { get; set; }

        public int Width { get; set; }

        public int TopHeight { get; set; }

        public int BottomHeight { get; set; }

        public int PixelsPerPeak { get; set; }

        public int SpacerPixels { get; set; }

        public virtual Pen TopPeakPen { get; set; }

        public virtual Pen TopSpacerPen { get; set; }

        public virtual Pen BottomPeakPen { get; set; }

        public virtual Pen BottomSpacerPen { get; set; }

        /// <summary>
        /// Draws peak heights on a decibel scale (-48 dB .. 0 dB) instead of linearly.
        /// </summary>
        public bool DecibelScale { get; set; }

        public Color BackgroundColor { get; set; }

        public Brush BackgroundBrush
        {
            get { return new SolidBrush(BackgroundColor); }
        }

        /// <summary>
        /// A pen shading from startColor at the top of the image to endColor at the centre line.
        /// </summary>
        internal Pen GradientPen(Color startColor, Color endColor)
        {
            return new Pen(new LinearGradientBrush(new Point(0, 0), new Point(0, Math.Max(1, TopHeight)), startColor, endColor));
        }
    }

    public class StandardWaveFormRendererSettings : WaveFormRendererSettings
    {
        public StandardWaveFormRendererSettings()
        {
            TopPeakPen = new Pen(Color.Maroon);
            TopSpacerPen = new Pen(Color.Maroon);
            BottomPeakPen = new Pen(Color.Peru);
            BottomSpacerPen = new Pen(Color.Peru);
        }
    }

    public class SoundCloudOriginalSettings : WaveFormRendererSettings
    {
        public SoundCloudOriginalSettings()
        {
            PixelsPerPeak = 1;
            SpacerPixels = 1;
            BackgroundColor = Color.White;
            BottomPeakPen = new Pen(Color.FromArgb(255, 173, 140));
            BottomSpacerPen = new Pen(Color.FromArgb(255, 222, 207));
        }

        /// <summary>
        /// Orange shading towards the centre line, built for the current TopHeight unless set.
        /// </summary>
        public override Pen TopPeakPen
        {
            get { return base.TopPeakPen ?? GradientPen(Color.FromArgb(255, 120, 40), Color.FromArgb(255, 52, 2)); }
            set { base.TopPeakPen = value; }
        }

        public override Pen TopSpacerPen
        {
            get { return base.TopSpacerPen ?? GradientPen(Color.FromArgb(255, 170, 120), Color.FromArgb(255, 120, 60)); }
            set { base.TopSpacerPen = value; }
        }
    }

    public class SoundCloudBlockWaveFormSettings : WaveFormRendererSettings
    {
        private readonly Color topSpacerColor;

        public SoundCloudBlockWaveFormSettings(Color topPeakColor, Color topSpacerStartColor, Color bottomPeakColor, Color bottomSpacerColor)
        {
            topSpacerColor = topSpacerStartColor;
            PixelsPerPeak = 2;
            SpacerPixels = 1;
            BackgroundColor = Color.White;
            TopSpacerGradientStartColor = Color.White;
            TopPeakPen = new Pen(topPeakColor);
            BottomPeakPen = new Pen(bottomPeakColor);
            BottomSpacerPen = new Pen(bottomSpacerColor);
        }

        /// <summary>
        /// Colour at the top of the image where the top spacer shading starts.
        /// </summary>
        public Color TopSpacerGradientStartColor { get; set; }

        /// <summary>
        /// Shades from TopSpacerGradientStartColor to the constructor's spacer colour, built for
        /// the current TopHeight unless set.
        /// </summary>
        public override Pen TopSpacerPen
        {
            get { return base.TopSpacerPen ?? GradientPen(TopSpacerGradientStartColor, topSpacerColor); }
            set { base.TopSpacerPen = value; }
        }
    }
}
