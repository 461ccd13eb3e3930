// Stand-in for NAudio.MediaFoundation's MediaFoundationApi and MediaFoundationEncoder (Windows
// codecs): MP3 encoding is handed to Debian's lame through a temporary WAV file. Like the Windows
// MP3 encoder, the output uses an MPEG-1 rate (32, 44.1 or 48 kHz): other rates are resampled to
// 44.1 kHz, as NLayer (behind AudioFileReader) misreads the MPEG-2 low-rate files.
using System;
using System.IO;
using Stubs;

namespace NAudio.MediaFoundation
{
    public static class MediaFoundationApi
    {
        public static void Startup()
        {
        }

        public static void Shutdown()
        {
        }
    }
}

namespace NAudio.Wave
{
    public static class MediaFoundationEncoder
    {
        /// <summary>
        /// Encodes everything the provider gives to an MP3 file; desiredBitRate is in bits per
        /// second (192000 gives lame -b 192). Throws when lame fails.
        /// </summary>
        public static void EncodeToMp3(IWaveProvider inputProvider, string outputFile, int desiredBitRate)
        {
            string wav = Path.Combine(Path.GetTempPath(), "mp3-" + Guid.NewGuid().ToString("N") + ".wav");
            try
            {
                WaveFileWriter.CreateWaveFile(wav, inputProvider);
                int rate = inputProvider.WaveFormat.SampleRate;
                string resample = rate == 32000 || rate == 44100 || rate == 48000 ? "" : " --resample 44.1";
                string arguments = "--quiet -b " + (desiredBitRate / 1000) + resample + " " + ExternalProgram.Quote(wav) + " " + ExternalProgram.Quote(outputFile);
                ExternalProgram.Run("lame", arguments, 0);
            }
            finally
            {
                File.Delete(wav);
            }
        }
    }
}
