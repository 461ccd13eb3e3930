// Shared by the stand-ins for NAudio's capture devices (WasapiLoopbackCapture, WaveInEvent):
// a background thread that, in real time, produces 100 ms buffers of 16-bit PCM holding a
// sine tone whose amplitude slowly rises and falls.
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace Stubs
{
    internal sealed class SimulatedInput
    {
        private readonly double frequency;
        private readonly Action<byte[], int> deliver;
        private Thread thread;
        private volatile bool running;

        private WaveFormat format;

        public SimulatedInput(double frequency, Action<byte[], int> deliver)
        {
            this.frequency = frequency;
            this.deliver = deliver;
        }

        /// <summary>
        /// Starts producing buffers of the given 16-bit PCM format.
        /// </summary>
        public void Start(WaveFormat format)
        {
            if (running)
            {
                return;
            }
            this.format = format;
            running = true;
            thread = new Thread(Run) { IsBackground = true, Name = "Simulated audio input" };
            thread.Start();
        }

        /// <summary>
        /// Stops the thread; returns true when it was running. A thread held up inside a
        /// DataAvailable handler is waited for at most 500 ms and then delivers nothing more.
        /// </summary>
        public bool Stop()
        {
            if (!running)
            {
                return false;
            }
            running = false;
            if (thread != Thread.CurrentThread)
            {
                thread.Join(500);
            }
            return true;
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
                    deliver(buffer, buffer.Length);
                }
            }
        }

        /// <summary>
        /// Absolute peak (0..1) of a 16-bit little-endian buffer.
        /// </summary>
        public static float Peak(byte[] buffer, int bytes)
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
