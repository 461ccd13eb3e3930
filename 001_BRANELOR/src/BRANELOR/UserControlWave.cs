/*
 * Shows an audio waveform as the background image of a fill panel, drawn by a WaveFormRenderer in
 * the style picked in a combo box; getSettings resizes that selected settings object to the panel
 * before every use. Live peaks arrive through Dispatch, which hands one at a time to a background
 * task that appends the value and swaps in the new image. RenderWaveform renders a whole file on a
 * task and shows it on the UI thread through FinishedRender. LoadAudio sizes the shared max-peak
 * provider's blocks to the panel width. Mouse down, move and up track a drag, paint a highlight
 * strip by strip and report the pixel range through OnSelectedAudioArea.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using NAudio.Wave;
using WaveFormRendererLib;
using BRANELOR;

namespace BRANELOR
{
    public class UserControlWave : UserControl
    {
        #region 属性 UserControlBitmapWave.
        /// <summary>
        /// True from mouse down to mouse up; MouseMove and MouseUp do nothing while it is false.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Set on mouse down so that the first MouseMove fixes the drag direction once.
        /// </summary>
        private bool isStartMove = false;
        /// <summary>
        /// X of the previous mouse event, so each move paints only the strip between the last and
        /// the current cursor position.
        /// </summary>
        private int moveStartX = 0;
        /// <summary>
        /// Pixel X where the drag began; gEndX is where it ended. Both are reset to 0 by refresh
        /// and LoadAudio.
        /// </summary>
        private int gStartX = 0;
        private int gEndX = 0;
        /// <summary>
        /// 0 when the drag first moved left, 1 when it first moved right. It picks the branch in
        /// drawRect and the order of the reported range.
        /// </summary>
        private int direction = 0;
        /// <summary>
        /// Gate for Dispatch: while a render task is running, further peaks are dropped, not
        /// queued. RenderThreadDispatch clears it after the new image is set on the UI thread, or
        /// after a failed render.
        /// </summary>
        private bool bRun = false;
        /// <summary>
        /// 上半部分高度.
        /// </summary>
        public int TopHeight { get; set; }
        /// <summary>
        /// 下半部分高度.
        /// </summary>
        public int BottomHeight { get; set; }
        /// <summary>
        /// 点和点之间的间隔跨度，跨度越小，就越精细.
        /// </summary>
        public int Bit { get; set; }

        private Pen gridPen;
        private Pen topPeakPen;
        private Pen bottomPeakPen;

        private MaxPeakProvider _maxPeakProvider = new MaxPeakProvider();
        /// <summary>
        /// The file LoadAudio opened and its samples per pixel column; drawRect seeks it to a
        /// strip's X.
        /// </summary>
        private AudioFileReader audioReader;
        private int samplesPerColumn;

        private WaveFormRendererSettings _settings;
        #endregion

        #region 对象 UserControlBitmapWave.
        /// <summary>
        /// 波形渲染器.
        /// </summary>
        private readonly WaveFormRenderer waveFormRenderer;

        /// <summary>
        /// 渲染设置.
        /// </summary>
        private readonly WaveFormRendererSettings standardSettings;
        /// <summary>
        /// Called with the start and end X of a finished drag, in this control's pixel coordinates;
        /// never called for a zero-width drag.
        /// </summary>
        public Action<int,int> OnSelectedAudioArea;

        #region UserControlBitmapWave 窗体组件对象.
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxRenderSettings;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion

        #region 构造函数 UserControlBitmapWave.
        public UserControlWave()
        {
            // Paints in WM_PAINT only, into an off-screen buffer, which keeps repaints of the
            // control from flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            
            this.waveFormRenderer = new WaveFormRenderer();

            standardSettings = new StandardWaveFormRendererSettings { Name = "Standard" };
            var soundCloudOriginalSettings = new SoundCloudOriginalSettings { Name = "SoundCloud Original" };
            var soundCloudBlockLightWaveFormSettings = new SoundCloudBlockWaveFormSettings(Color.FromArgb(102, 102, 102), Color.FromArgb(103, 103, 103), Color.FromArgb(179, 179, 179), Color.FromArgb(218, 218, 218)) { Name = "SoundCloud Light Blocks"  };
            var soundCloudBlockDarkWaveFormSettings = new SoundCloudBlockWaveFormSettings(Color.FromArgb(52, 52, 52), Color.FromArgb(55, 55, 55), Color.FromArgb(154, 154, 154), Color.FromArgb(204, 204, 204)) { Name = "SoundCloud Darker Blocks" };
            var soundCloudOrangeBlocksWaveFormSettings = new SoundCloudBlockWaveFormSettings(Color.FromArgb(255, 76, 0), Color.FromArgb(255, 52, 2), Color.FromArgb(255, 171, 141), Color.FromArgb(255, 213, 199)) { Name = "SoundCloud Orange Blocks" };
            var customSoundCloudBlockWaveFormSettings1 = new SoundCloudBlockWaveFormSettings(Color.FromArgb(196, 197, 53, 0), Color.FromArgb(64, 83, 22, 3), Color.FromArgb(196, 79, 26, 0), Color.FromArgb(64, 79, 79, 79))
            {
                Name = "SoundCloud Orange Transparent Blocks",
                PixelsPerPeak = 2,
                SpacerPixels = 1,
                TopSpacerGradientStartColor = Color.FromArgb(64, 83, 22, 3),
                BackgroundColor = Color.Transparent,
                
            };
            var customSoundCloudBlockWaveFormSettings2 = new SoundCloudBlockWaveFormSettings(Color.FromArgb(196, 224, 225, 224), Color.FromArgb(64, 224, 224, 224), Color.FromArgb(196, 128, 128, 128), Color.FromArgb(64, 128, 128, 128))
            {
                Name = "SoundCloud Gray Transparent Blocks",
                PixelsPerPeak = 2,
                SpacerPixels = 1,
                TopSpacerGradientStartColor = Color.FromArgb(64, 224, 224, 224),
                BackgroundColor = Color.Transparent
            };

            // Each settings object is listed by its Name. SelectedItem is the object itself, so
            // getSettings edits the instance held in this array.
            this.comboBoxRenderSettings.DisplayMember = "Name";
           this.comboBoxRenderSettings.DataSource = new[]
                {
                    standardSettings,
                    soundCloudOriginalSettings,
                    soundCloudBlockLightWaveFormSettings,
                    soundCloudBlockDarkWaveFormSettings,
                    soundCloudOrangeBlocksWaveFormSettings,
                    customSoundCloudBlockWaveFormSettings1,
                    customSoundCloudBlockWaveFormSettings2
                };
            // Index 5 is the sixth entry, the orange transparent blocks style with 2-pixel peaks
            // and 1-pixel spacers.
            this.comboBoxRenderSettings.SelectedIndex = 5;
            init();
        }
        #endregion

        private void init()
        {
            initPen();
            TopHeight = 150;
            BottomHeight = 150;
        }

        private void initPen()
        {
            // The grid colour is also used for the strips that drawRect repaints to clear a
            // highlight, so the grid looks continuous there.
            gridPen = new Pen(Color.FromArgb(18, 59, 40));

            topPeakPen = new Pen(Color.FromArgb(75, 243, 167));
            bottomPeakPen = new Pen(Color.FromArgb(75, 243, 167));
        }

        /// <summary>
        /// nType selects the strategy: 0 max, 1 RMS over blockSize samples, 2 sampling with
        /// blockSize, 3 average with a fixed 4F factor. blockSize has no effect for 0 and 3. Any
        /// other value throws InvalidOperationException.
        /// </summary>
        private IPeakProvider GetPeakProvider(int nType = 0, int blockSize = 200) // 0 Max, 1 Rms, 2 Sampling, 3 Average
        {
            switch (nType)
            {
                case 0:
                    return new MaxPeakProvider();
                case 1:
                    return new RmsPeakProvider(blockSize);
                case 2:
                    return new SamplingPeakProvider(blockSize);
                case 3:
                    return new AveragePeakProvider(4F);
                default:
                    throw new InvalidOperationException("Unknown calculation strategy");
            }
        }

        /// <summary>
        /// Sizes the selected style to panel_main on every call. Each half gets half the panel
        /// height, so a 184-pixel panel gives TopHeight and BottomHeight of 92. The call also
        /// stores that object in _settings.
        /// </summary>
        private WaveFormRendererSettings getSettings(bool bDecibels = false)
        {
            _settings = (WaveFormRendererSettings)this.comboBoxRenderSettings.SelectedItem;
            _settings.TopHeight = panel_main.Height / 2;
            _settings.BottomHeight = panel_main.Height / 2;
            _settings.Width = panel_main.Width;
            _settings.DecibelScale = bDecibels;
            return _settings;
        }

        public void clear()
        {
            this.waveFormRenderer.ClearAllPoints();
        }

        private void RenderWaveform()
        {
            // Settings are read here, before the task starts, so the background thread never
            // touches the combo box or the panel size.
            var settings = getSettings(false);

            this.Enabled = false;
            var peakProvider = GetPeakProvider(0,200);

            System.Threading.Tasks.Task.Factory.StartNew(() => RenderThreadFunc(peakProvider, settings));
        }

        /// <summary>
        /// Each call resizes the settings even when the peak is dropped because a render is already
        /// running.
        /// </summary>
        public void Dispatch(PeakInfo pf)
        {
            var settings = getSettings(false);


            if(!bRun)
            {
               bRun = true;
               System.Threading.Tasks.Task.Factory.StartNew(() => RenderThreadDispatch(pf, settings));
            }
        }

        private void RenderThreadDispatch(PeakInfo pf, WaveFormRendererSettings settings)
        {
            Image image = null;

            try
            {
                // AddValue appends one peak to the renderer's accumulated points and returns a
                // freshly drawn image. clear empties those points.
                image = waveFormRenderer.AddValue(pf,  settings);
                this.Invoke(new Action(() => FinishedRender(image)));
                bRun = false;
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine("错误信息：" + ex.Message);
                bRun = false;
            }
        }

        /// <summary>
        /// Runs on a pool thread. A failed render shows the error message and still passes a null
        /// image on, which clears the panel background.
        /// </summary>
        private void RenderThreadFunc(IPeakProvider peakProvider, WaveFormRendererSettings settings)
        {
            Image image = null;

            try
            {
                image = waveFormRenderer.Render("D:\\迅雷云盘\\灯火里的中国.mp3", peakProvider, settings);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
          
            // BeginInvoke moves the image assignment onto the UI thread without blocking this
            // task.
            this.BeginInvoke(new Action(() => FinishedRender(image)));
        }

        private void FinishedRender(Image image)
        {
            panel_main.BackgroundImage = image;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Fills the background, lays the grid over it, then draws peaks from _maxPeakProvider left
        /// to right until settings.Width pixels are used. One peak is always read ahead, and a null
        /// first peak stops before any bar.
        /// </summary>
        private void draw(Graphics g)
        {
            WaveFormRendererSettings settings = getSettings(false);
            g.FillRectangle(settings.BackgroundBrush, 0, 0, this.Width, this.Height);
            
            drawGraid(g,this.Width, this.Height);
            int y = settings.TopHeight;
            int nLen = 0;
            PeakInfo peak = _maxPeakProvider.GetNextPeak();

            if (peak == null)
                return;

            while (nLen < settings.Width)
            {
                PeakInfo nextPeak = _maxPeakProvider.GetNextPeak();

                for (int n = 0; n < settings.PixelsPerPeak; n++)
                {
                    // Max is positive, so y - gain rises above the centre line. With TopHeight 92
                    // and Max 0.5 the line runs from y 92 up to 46. Min is negative, so the same
                    // expression drops below the centre.
                    var gain = settings.TopHeight * peak.Max;
                    g.DrawLine(settings.TopPeakPen, nLen, y, nLen, y - gain);
                    gain = settings.BottomHeight * peak.Min;
                    g.DrawLine(settings.BottomPeakPen, nLen, y, nLen, y - gain);
                    nLen++;
                }
                // Gap pixels use the weaker of two neighbouring peaks, the smaller Max and the
                // larger Min. With Max 0.8 and 0.5 the spacer reaches 0.5.
                for (int n = 0; n < settings.SpacerPixels; n++)
                {
                    var topGain = System.Math.Min(peak.Max, nextPeak.Max);
                    var bottomGain = System.Math.Max(peak.Min, nextPeak.Min);
                    var gain = settings.TopHeight * topGain;
                    g.DrawLine(settings.TopSpacerPen, nLen, y, nLen, y - gain);
                    gain = settings.BottomHeight * bottomGain;
                    g.DrawLine(settings.BottomSpacerPen, nLen, y, nLen, y - gain);
                    nLen++;
                }
                peak = nextPeak;
            }
        }

        /// <summary>
        /// Lines every 45 pixels from 0, so the grid stays fixed to the control's origin; drawRect
        /// relies on this to redraw partial strips in line with it.
        /// </summary>
        public void drawGraid(Graphics g,int width,int height)
        {
            for (int i = 0; i < width; i += 45)
            {
                g.DrawLine(gridPen, new Point(i, 0), new Point(i, height));
            }
            for (int i = 0; i < height; i += 45)
            {
                g.DrawLine(gridPen, new Point(0, i), new Point(width, i));
            }
        }

        /// <summary>
        /// Draws straight onto panel_main's window handle, outside OnPaint. Anything drawn here lasts
        /// only until the next repaint, which is how refresh clears a selection.
        /// </summary>
        private void drawSelectRect(int startX, int endX)
        {
            Graphics g = System.Drawing.Graphics.FromHwnd(this.panel_main.Handle);

            drawRect(g, endX-startX, this.Height, startX,endX);   
            g.Dispose();
        }

        /// <summary>
        /// Called once per mouse move for the strip between the previous and current X. If the
        /// cursor keeps moving in the drag direction the strip gets the translucent highlight. If
        /// it moves back, the strip is repainted as background, grid and waveform, which removes
        /// the highlight.
        /// </summary>
        private void drawRect(Graphics g, int width, int height, int startX,int endX)
        {
            if (direction == 0)
            {
                if (startX < endX)
                {

                    int drawWidth = endX - startX;
                    WaveFormRendererSettings settings = getSettings(false);
                    g.FillRectangle(settings.BackgroundBrush, startX, 0, drawWidth, this.Height);

                    // Rounds startX up to the next multiple of 45 so vertical grid lines line up
                    // with drawGraid. With startX 100: 100/45 is 2, remainder 10, so beginX is
                    // 135. With startX 90 the remainder is 0 and beginX stays 90.
                    int beginXh = startX / 45;
                    int beginXl = startX % 45;
                    int beginX = beginXl == 0 ? beginXh * 45 : beginXh * 45 + 45;

                    for (int i = beginX; i < endX; i += 45)
                    {
                        g.DrawLine(gridPen, new Point(i, 0), new Point(i, height));
                    }

                    if (drawWidth > 0)
                    {
                        for (int i = 0; i < height; i += 45)
                        {
                            g.DrawLine(gridPen, new Point(startX, i), new Point(endX - 1, i));
                        }
                    }

                    // Reads one pixel column of samples a peak from the strip's own X, so the
                    // strip shows the audio under it.
                    audioReader.Position = (long)startX * samplesPerColumn * (audioReader.WaveFormat.BitsPerSample / 8);
                    _maxPeakProvider.Init(audioReader, samplesPerColumn);
                    PeakInfo peak = _maxPeakProvider.GetNextPeak();

                    if (peak == null)
                        return;

                    int y = settings.TopHeight;

                    for (int k = startX; k < endX; k++)
                    {
                        PeakInfo nextPeak = _maxPeakProvider.GetNextPeak();
                        Pen topPeakPen = gridPen;

                        if (nextPeak.IsSelected)
                        {
                            topPeakPen = this.topPeakPen;
                        }
                        else
                        {
                            topPeakPen = gridPen;
                        }
                        var gain = settings.TopHeight * peak.Max;
                        g.DrawLine(topPeakPen, k, y, k, y - gain);
                        gain = settings.BottomHeight * peak.Min;
                        g.DrawLine(topPeakPen, k, y, k, y - gain);
                        peak = nextPeak;
                    }
                }
                else
                {
                    int drawWidth = startX - endX;
                    Rectangle rect = new Rectangle();
                    rect.Width = drawWidth;
                    rect.Height = height;
                    rect.Location = new System.Drawing.Point(endX, 0);
                    // 180 alpha lets the waveform already on screen show through the light
                    // highlight.
                    SolidBrush brush = new SolidBrush(Color.FromArgb(180, 238, 238, 247));
                    g.FillRectangle(brush, rect);
                    brush.Dispose();
                }
            }
            else
            {
                if (startX > endX)
                {

                    // Mirror of the leftward branch. For a rightward drag a strip where startX is
                    // greater than endX means the cursor went back, so that span is repainted.
                    int drawWidth = startX - endX;
                    WaveFormRendererSettings settings = getSettings(false);
                    g.FillRectangle(settings.BackgroundBrush, endX, 0, drawWidth, this.Height);

                    // Same rounding up to the 45-pixel grid as in the leftward branch, starting
                    // from endX.
                    int beginXh = endX / 45;
                    int beginXl = endX % 45;
                    int beginX = beginXl == 0 ? beginXh * 45 : beginXh * 45 + 45;

                    for (int i = beginX; i < startX; i += 45)
                    {
                        g.DrawLine(gridPen, new Point(i, 0), new Point(i, height));
                    }

                    if (drawWidth > 0)
                    {
                        for (int i = 0; i < height; i += 45)
                        {
                            g.DrawLine(gridPen, new Point(endX, i), new Point(startX - 1, i));
                        }
                    }

                    audioReader.Position = (long)endX * samplesPerColumn * (audioReader.WaveFormat.BitsPerSample / 8);
                    _maxPeakProvider.Init(audioReader, samplesPerColumn);
                    PeakInfo peak = _maxPeakProvider.GetNextPeak();

                    if (peak == null)
                        return;

                    int y = settings.TopHeight;

                    for (int k = endX; k < startX; k++)
                    {
                        PeakInfo nextPeak = _maxPeakProvider.GetNextPeak();
                        Pen topPeakPen = gridPen;

                        if (nextPeak.IsSelected)
                        {
                            topPeakPen = this.topPeakPen;
                        }
                        else
                        {
                            topPeakPen = gridPen;
                        }
                        var gain = settings.TopHeight * peak.Max;
                        g.DrawLine(topPeakPen, k, y, k, y - gain);
                        gain = settings.BottomHeight * peak.Min;
                        g.DrawLine(topPeakPen, k, y, k, y - gain);
                        peak = nextPeak;
                    }
                }
                else
                {
                    int drawWidth = endX - startX;
                    Rectangle rect = new Rectangle();
                    rect.Width = drawWidth;
                    rect.Height = height;
                    rect.Location = new System.Drawing.Point(startX, 0);
                    SolidBrush brush = new SolidBrush(Color.FromArgb(180, 238, 238, 247));
                    g.FillRectangle(brush, rect);
                    brush.Dispose();
                }
            }

        }

        /// <summary>
        /// Resets the stored range, and Refresh forces a repaint that wipes any highlight painted
        /// directly on the window.
        /// </summary>
        public void refresh()
        {
            gStartX = 0;
            gEndX = 0;
            this.Refresh();
        }

        private void UserControlWave_MouseDown(object sender, MouseEventArgs e)
        {
            // Clears the previous selection before a new drag starts.
            refresh();
            isMouseDown = true;
            moveStartX = e.X;
            gStartX = e.X;

            isStartMove = true;
        }

        private void UserControlWave_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isMouseDown)
                return;

            if (isStartMove)
            {
                // Moving to a smaller X gives 0 (leftward), otherwise 1. A first move with no
                // change in X counts as rightward.
                direction = moveStartX > e.X ? 0 : 1;
                isStartMove = false;
            }


            drawSelectRect(moveStartX, e.X);
            // Advances the anchor so the next move paints only new ground.
            moveStartX = e.X;
        }

        private void UserControlWave_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isMouseDown)
                return;

            isMouseDown = false;
            gEndX = e.X;

            if (OnSelectedAudioArea != null)
            {
                // Orders the pair by the direction fixed at the first move. A leftward drag
                // reports the release point as start. The order is not re-checked, so a drag that
                // crossed back over its origin can report start greater than end.
                if (gStartX != gEndX)
                {
                    int start = gStartX;
                    int end = gEndX;
                    if (direction == 0)
                    {
                        start = gEndX;
                        end = gStartX;
                    }
                    else
                    {
                        start = gStartX;
                        end = gEndX;
                    }
                    OnSelectedAudioArea(start, end);
                }
            }
        }

        /// <summary>
        /// bitsPerSample is not read; the sample size comes from the reader's own wave format.
        /// </summary>
        public void LoadAudio(string file ,int bitsPerSample)
        {
            gStartX = 0;
            gEndX = 0;
            WaveFormRendererSettings settings = getSettings(false);

            var reader = new AudioFileReader(file);
            audioReader = reader;
            int bytesPerSample = reader.WaveFormat.BitsPerSample / 8;
            // Counts interleaved samples across all channels. For a 4,000,000-byte stream at 32
            // bits, 4 bytes per sample gives 1,000,000 samples.
            var samples = reader.Length / bytesPerSample;
           
            // Samples per pixel column; with 1,000,000 samples and a 400-pixel width this is 2500.
            // A panel width of 0 makes this long division throw DivideByZeroException.
            int blockSize = (int)(samples / settings.Width);
            samplesPerColumn = blockSize;

            // Pixels taken by one peak and its gap, for example 2 + 1 = 3, so each peak covers
            // 2500 * 3 = 7500 samples and the file fills the width once.
            int blockWidth = settings.PixelsPerPeak + settings.SpacerPixels;

            _maxPeakProvider.Init(reader, blockSize * blockWidth);
        }

        #region 窗体组件.
        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel_top is docked at the top, 29 pixels high, and holds the style label and combo box.
        /// panel_main fills the rest and shows the rendered image as its background. The mouse
        /// handlers are attached to panel_main, which covers the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new System.Windows.Forms.Panel();
            this.panel_main = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxRenderSettings = new System.Windows.Forms.ComboBox();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.comboBoxRenderSettings);
            this.panel_top.Controls.Add(this.label1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(410, 29);
            this.panel_top.TabIndex = 0;
            // 
            // panel_main
            // 
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 29);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(410, 184);
            this.panel_main.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "渲染模式：";
            // 
            // comboBoxRenderSettings
            // 
            this.comboBoxRenderSettings.FormattingEnabled = true;
            this.comboBoxRenderSettings.Location = new System.Drawing.Point(94, 3);
            this.comboBoxRenderSettings.Name = "comboBoxRenderSettings";
            this.comboBoxRenderSettings.Size = new System.Drawing.Size(121, 23);
            this.comboBoxRenderSettings.TabIndex = 1;
            // 
            // UserControlWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.panel_top);
            this.Name = "UserControlWave";
            this.Size = new System.Drawing.Size(410, 213);
            this.panel_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserControlWave_MouseDown);
            this.panel_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControlWave_MouseMove);
            this.panel_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UserControlWave_MouseUp);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
