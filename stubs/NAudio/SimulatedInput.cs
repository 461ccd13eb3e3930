// Base of the stand-ins for NAudio's capture devices (WasapiLoopbackCapture, WaveInEvent):
// IWaveIn over a background thread that, in real time, produces 100 ms buffers of 16-bit PCM
// holding a sine tone whose amplitude slowly rises and falls, raised through DataAvailable.
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace Stubs
{
    public abstract class SimulatedInput : IWaveIn
    {
        private readonly double frequency;
        private Thread thread;
        private volatile bool running;

        private WaveFormat format;

        protected SimulatedInput(WaveFormat waveFormat, double frequency)
        {
            WaveFormat = waveFormat;
            this.frequency = frequency;
        }

        public event EventHandler<WaveInEventArgs> DataAvailable;

        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public WaveFormat WaveFormat { get; set; }

        /// <summary>
        /// Starts producing buffers of the 16-bit PCM WaveFormat.
        /// </summary>
        public void StartRecording()
        {
            if (running)
            {
                return;
            }
            format = WaveFormat;
            running = true;
            thread = new Thread(Run) { IsBackground = true, Name = "Simulated audio input" };
            thread.Start();
        }

        /// <summary>
        /// Stops the thread and raises RecordingStopped once. A thread held up inside a
        /// DataAvailable handler is waited for at most 500 ms and then delivers nothing more.
        /// </summary>
        public void StopRecording()
        {
            if (!running)
            {
                return;
            }
            running = false;
            if (thread != Thread.CurrentThread)
            {
                thread.Join(500);
            }
            RecordingStopped?.Invoke(this, new StoppedEventArgs());
        }

        public void Dispose()
        {
            StopRecording();
        }

        /// <summary>
        /// Called with each buffer before DataAvailable.
        /// </summary>
        protected virtual void OnBuffer(byte[] buffer, int bytes)
        {
        }

        private void Run()
        {
            int frames = format.SampleRate / 10;
            var clock = Stopwatch.StartNew();
            long frameIndex = 0;
            while (running)
            {
                var buffer = new byte[frames * format.BlockAlign];
                for (int i = 0; i < frames; i++, frameIndex++)
                {
                    double t = (double)frameIndex / format.SampleRate;
                    double amplitude = 0.3 + 0.25 * Math.Sin(2 * Math.PI * 0.25 * t);
                    short value = (short)(amplitude * Math.Sin(2 * Math.PI * frequency * t) * short.MaxValue);
                    for (int c = 0; c < format.Channels; c++)
                    {
                        int at = (i * format.Channels + c) * 2;
                        buffer[at] = (byte)value;
                        buffer[at + 1] = (byte)(value >> 8);
                    }
                }
                // Deliver each buffer when its 100 ms of audio would have been captured.
                long due = frameIndex * 1000 / format.SampleRate;
                while (running && clock.ElapsedMilliseconds < due)
                {
                    Thread.Sleep((int)Math.Min(20, Math.Max(1, due - clock.ElapsedMilliseconds)));
                }
                if (running)
                {
                    OnBuffer(buffer, buffer.Length);
                    DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, buffer.Length));
                }
            }
        }

        /// <summary>
        /// Absolute peak (0..1) of a 16-bit little-endian buffer.
        /// </summary>
        protected static float Peak(byte[] buffer, int bytes)
        {
            int max = 0;
            for (int i = 0; i + 1 < bytes; i += 2)
            {
                max = Math.Max(max, Math.Abs((int)BitConverter.ToInt16(buffer, i)));
            }
            return max / 32768f;
        }
    }
}
