// Stand-in for WaveFormRendererLib's buffer providers: sample pipes that apply a volume and report
// the highest and lowest sample of every bufferSize samples passing through (MaximumCalculated),
// for live waveforms while recording (pushed samples) and playing (pulled from a source).
using System;
using NAudio.Wave;

namespace WaveFormRendererLib
{
    public class MaxSampleEventArgs : EventArgs
    {
        public MaxSampleEventArgs(float minValue, float maxValue)
        {
            MinSample = minValue;
            MaxSample = maxValue;
        }

        public float MaxSample { get; private set; }

        public float MinSample { get; private set; }
    }

    public abstract class WaveBufferProvider : ISampleProvider
    {
        private readonly int bufferSize;
        private int counted;
        private float maxValue;
        private float minValue;

        protected WaveBufferProvider(WaveFormat waveFormat, int bufferSize)
        {
            WaveFormat = waveFormat;
            this.bufferSize = Math.Max(1, bufferSize);
            Volume = 1;
        }

        public event EventHandler<MaxSampleEventArgs> MaximumCalculated;

        public WaveFormat WaveFormat { get; private set; }

        public float Volume { get; set; }

        /// <summary>
        /// Applies Volume to the samples in place, analyses them and returns count.
        /// </summary>
        public virtual int Read(float[] buffer, int offset, int count)
        {
            float volume = Volume;
            for (int i = offset; i < offset + count; i++)
            {
                float sample = buffer[i] * volume;
                buffer[i] = sample;
                maxValue = Math.Max(maxValue, sample);
                minValue = Math.Min(minValue, sample);
                if (++counted >= bufferSize)
                {
                    MaximumCalculated?.Invoke(this, new MaxSampleEventArgs(minValue, maxValue));
                    counted = 0;
                    maxValue = 0;
                    minValue = 0;
                }
            }
            return count;
        }
    }

    /// <summary>
    /// Analyses samples that the recording code pushes in through Read.
    /// </summary>
    public class RecorderBufferProvider : WaveBufferProvider
    {
        public RecorderBufferProvider(WaveFormat waveFormat, int bufferSize)
            : base(waveFormat, bufferSize)
        {
        }
    }

    /// <summary>
    /// Pulls samples from a source (for a player), applying Volume and analysing them.
    /// </summary>
    public class PlayerBufferProvider : WaveBufferProvider
    {
        private readonly ISampleProvider source;

        public PlayerBufferProvider(ISampleProvider source, int bufferSize)
            : base(source.WaveFormat, bufferSize)
        {
            this.source = source;
        }

        public override int Read(float[] buffer, int offset, int count)
        {
            return base.Read(buffer, offset, source.Read(buffer, offset, count));
        }
    }
}
