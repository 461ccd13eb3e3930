// Stand-in for WaveFormRendererLib's peak providers: each reads samplesPerPixel samples per call
// and turns them into one PeakInfo (max/min, RMS, sampled max/min or scaled average). Past the end
// of the stream they return PeakInfo(0, 0).
using System;
using NAudio.Wave;

namespace WaveFormRendererLib
{
    public interface IPeakProvider
    {
        void Init(ISampleProvider reader, int samplesPerPixel);

        PeakInfo GetNextPeak();
    }

    /// <summary>
    /// Highest and lowest sample of each block.
    /// </summary>
    public class MaxPeakProvider : SamplingPeakProvider
    {
        public MaxPeakProvider()
            : base(1)
        {
        }
    }

    /// <summary>
    /// Largest root mean square over sub-blocks of blockSize samples, drawn symmetrically.
    /// </summary>
    public class RmsPeakProvider : IPeakProvider
    {
        private readonly SampleBlocks blocks = new SampleBlocks();
        private readonly int blockSize;

        public RmsPeakProvider(int blockSize)
        {
            this.blockSize = Math.Max(1, blockSize);
        }

        public void Init(ISampleProvider reader, int samplesPerPixel)
        {
            blocks.Init(reader, samplesPerPixel);
        }

        public PeakInfo GetNextPeak()
        {
            int read = blocks.Next();
            float peak = 0;
            for (int start = 0; start < read; start += blockSize)
            {
                int end = Math.Min(read, start + blockSize);
                double sum = 0;
                for (int i = start; i < end; i++)
                {
                    sum += blocks.Buffer[i] * blocks.Buffer[i];
                }
                peak = Math.Max(peak, (float)Math.Sqrt(sum / (end - start)));
            }
            return new PeakInfo(-peak, peak);
        }
    }

    /// <summary>
    /// Highest and lowest of every sampleInterval-th sample of each block.
    /// </summary>
    public class SamplingPeakProvider : IPeakProvider
    {
        private readonly SampleBlocks blocks = new SampleBlocks();
        private readonly int sampleInterval;

        public SamplingPeakProvider(int sampleInterval)
        {
            this.sampleInterval = Math.Max(1, sampleInterval);
        }

        public void Init(ISampleProvider reader, int samplesPerPixel)
        {
            blocks.Init(reader, samplesPerPixel);
        }

        public PeakInfo GetNextPeak()
        {
            int read = blocks.Next();
            float max = 0;
            float min = 0;
            for (int i = 0; i < read; i += sampleInterval)
            {
                max = Math.Max(max, blocks.Buffer[i]);
                min = Math.Min(min, blocks.Buffer[i]);
            }
            return new PeakInfo(min, max);
        }
    }

    /// <summary>
    /// Mean absolute sample of each block times scale (at most 1), drawn symmetrically.
    /// </summary>
    public class AveragePeakProvider : IPeakProvider
    {
        private readonly SampleBlocks blocks = new SampleBlocks();
        private readonly float scale;

        public AveragePeakProvider(float scale)
        {
            this.scale = scale;
        }

        public void Init(ISampleProvider reader, int samplesPerPixel)
        {
            blocks.Init(reader, samplesPerPixel);
        }

        public PeakInfo GetNextPeak()
        {
            int read = blocks.Next();
            double sum = 0;
            for (int i = 0; i < read; i++)
            {
                sum += Math.Abs(blocks.Buffer[i]);
            }
            float peak = read == 0 ? 0 : Math.Min(1f, (float)(sum / read) * scale);
            return new PeakInfo(-peak, peak);
        }
    }

    /// <summary>
    /// Reads a sample provider one block of samplesPerPixel samples at a time.
    /// </summary>
    internal sealed class SampleBlocks
    {
        private ISampleProvider reader;

        public float[] Buffer { get; private set; }

        public void Init(ISampleProvider reader, int samplesPerPixel)
        {
            this.reader = reader;
            Buffer = new float[Math.Max(1, samplesPerPixel)];
        }

        /// <summary>
        /// Fills Buffer with the next block (fewer samples at the end) and returns the count.
        /// </summary>
        public int Next()
        {
            int total = 0;
            while (total < Buffer.Length)
            {
                int read = reader.Read(Buffer, total, Buffer.Length - total);
                if (read == 0)
                {
                    break;
                }
                total += read;
            }
            return total;
        }
    }
}
