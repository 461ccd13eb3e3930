// Stand-in for NAudio.WinMM's WaveOutEvent (playback on the default sound card): with no sound
// card a background thread pulls the provider's bytes in real time (100 ms per 100 ms) and
// discards them, so positions, events and the end of playback behave as on a device.
using System;
using System.Diagnostics;
using System.Threading;

namespace NAudio.Wave
{
    public class WaveOutEvent : IWavePlayer
    {
        private readonly SynchronizationContext syncContext;
        private IWaveProvider provider;
        private Thread thread;
        private volatile PlaybackState state = PlaybackState.Stopped;
        private volatile int generation;

        public WaveOutEvent()
        {
            // Like the device class, PlaybackStopped is raised on the creating (UI) thread when
            // it has a synchronization context.
            syncContext = SynchronizationContext.Current;
            Volume = 1;
        }

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public float Volume { get; set; }

        public PlaybackState PlaybackState
        {
            get { return state; }
        }

        public WaveFormat OutputWaveFormat
        {
            get { return provider?.WaveFormat; }
        }

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
        }

        /// <summary>
        /// Starts playback, or resumes it after Pause.
        /// </summary>
        public void Play()
        {
            if (provider == null)
            {
                throw new InvalidOperationException("Must call Init first");
            }
            if (state == PlaybackState.Paused)
            {
                state = PlaybackState.Playing;
            }
            else if (state == PlaybackState.Stopped)
            {
                state = PlaybackState.Playing;
                int run = ++generation;
                thread = new Thread(() => Run(run)) { IsBackground = true, Name = "Simulated audio output" };
                thread.Start();
            }
        }

        public void Pause()
        {
            if (state == PlaybackState.Playing)
            {
                state = PlaybackState.Paused;
            }
        }

        /// <summary>
        /// Stops playback; the playback thread then raises PlaybackStopped. Waits (at most
        /// 500 ms) for that thread so no more bytes are read after this returns.
        /// </summary>
        public void Stop()
        {
            if (state == PlaybackState.Stopped)
            {
                return;
            }
            state = PlaybackState.Stopped;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join(500);
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// One playback run; a run left behind by Stop and a new Play ends without touching the
        /// state.
        /// </summary>
        private void Run(int run)
        {
            Exception error = null;
            try
            {
                WaveFormat format = provider.WaveFormat;
                int chunk = Math.Max(format.BlockAlign, format.AverageBytesPerSecond / 10 / format.BlockAlign * format.BlockAlign);
                var buffer = new byte[chunk];
                var clock = Stopwatch.StartNew();
                long played = 0;
                while (state != PlaybackState.Stopped && run == generation)
                {
                    if (state == PlaybackState.Paused)
                    {
                        Thread.Sleep(10);
                        clock.Stop();
                        continue;
                    }
                    clock.Start();
                    int read = provider.Read(buffer, 0, chunk);
                    if (read == 0)
                    {
                        break;
                    }
                    played += read;
                    long due = played * 1000 / format.AverageBytesPerSecond;
                    while (state == PlaybackState.Playing && clock.ElapsedMilliseconds < due)
                    {
                        Thread.Sleep((int)Math.Min(20, Math.Max(1, due - clock.ElapsedMilliseconds)));
                    }
                }
            }
            catch (Exception e)
            {
                error = e;
            }
            if (run == generation)
            {
                state = PlaybackState.Stopped;
            }
            var args = new StoppedEventArgs(error);
            if (syncContext == null)
            {
                PlaybackStopped?.Invoke(this, args);
            }
            else
            {
                syncContext.Post(_ => PlaybackStopped?.Invoke(this, args), null);
            }
        }
    }
}
