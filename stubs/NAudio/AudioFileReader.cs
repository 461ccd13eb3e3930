// Stand-in for NAudio's AudioFileReader (which decodes through Windows codecs): reads .wav with
// NAudio.Core's WaveFileReader and .mp3 with NLayer, as 32-bit IEEE float samples at the file's
// own rate and channels.
using System;
using System.IO;
using NLayer;

namespace NAudio.Wave
{
    public class AudioFileReader : WaveStream, ISampleProvider
    {
        private readonly WaveFormat waveFormat;
        private readonly WaveFileReader wavReader;
        private readonly ISampleProvider wavSamples;
        private readonly MpegFile mpegFile;
        private readonly object sync = new object();

        public AudioFileReader(string fileName)
        {
            if (Path.GetExtension(fileName).Equals(".mp3", StringComparison.OrdinalIgnoreCase))
            {
                mpegFile = new MpegFile(fileName);
                waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(mpegFile.SampleRate, mpegFile.Channels);
            }
            else
            {
                wavReader = new WaveFileReader(fileName);
                wavSamples = wavReader.ToSampleProvider();
                waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(wavReader.WaveFormat.SampleRate, wavReader.WaveFormat.Channels);
            }
        }

        public override WaveFormat WaveFormat
        {
            get { return waveFormat; }
        }

        /// <summary>
        /// Length in bytes of the float samples (4 bytes per sample per channel).
        /// </summary>
        public override long Length
        {
            get
            {
                if (mpegFile != null)
                {
                    return mpegFile.Length;
                }
                return wavReader.Length / wavReader.BlockAlign * waveFormat.BlockAlign;
            }
        }

        /// <summary>
        /// Position in bytes of the float samples; setting it seeks.
        /// </summary>
        public override long Position
        {
            get
            {
                lock (sync)
                {
                    if (mpegFile != null)
                    {
                        return mpegFile.Position;
                    }
                    return wavReader.Position / wavReader.BlockAlign * waveFormat.BlockAlign;
                }
            }
            set
            {
                lock (sync)
                {
                    long frame = Math.Max(0, Math.Min(value, Length)) / waveFormat.BlockAlign;
                    if (mpegFile != null)
                    {
                        mpegFile.Position = frame * waveFormat.BlockAlign;
                    }
                    else
                    {
                        wavReader.Position = frame * wavReader.BlockAlign;
                    }
                }
            }
        }

        public int Read(float[] buffer, int offset, int count)
        {
            lock (sync)
            {
                return mpegFile != null ? mpegFile.ReadSamples(buffer, offset, count) : wavSamples.Read(buffer, offset, count);
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var samples = new float[count / 4];
            int read = Read(samples, 0, samples.Length);
            Buffer.BlockCopy(samples, 0, buffer, offset, read * 4);
            return read * 4;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                wavReader?.Dispose();
                mpegFile?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
