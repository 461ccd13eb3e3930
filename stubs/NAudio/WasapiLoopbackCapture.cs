// Stand-in for NAudio.Wasapi's WasapiLoopbackCapture (recording what the sound card plays): with
// no sound card it delivers a generated tone in real time (44.1 kHz, 16-bit, stereo) and keeps
// its device's peak meter up to date.
using System;
using NAudio.CoreAudioApi;
using Stubs;

namespace NAudio.Wave
{
    public class WasapiLoopbackCapture : IWaveIn
    {
        private readonly SimulatedInput input;

        public WasapiLoopbackCapture(MMDevice device)
        {
            WaveFormat = new WaveFormat(44100, 16, 2);
            input = new SimulatedInput(440, (buffer, bytes) =>
            {
                device.AudioMeterInformation.Update(SimulatedInput.Peak(buffer, bytes));
                DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, bytes));
            });
        }

        public event EventHandler<WaveInEventArgs> DataAvailable;

        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public WaveFormat WaveFormat { get; set; }

        public void StartRecording()
        {
            input.Start(WaveFormat);
        }

        public void StopRecording()
        {
            if (input.Stop())
            {
                RecordingStopped?.Invoke(this, new StoppedEventArgs());
            }
        }

        public void Dispose()
        {
            StopRecording();
        }
    }
}
